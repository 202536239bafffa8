// Stand-in for NGUI's UISlicedSprite: a sprite drawn nine-sliced; holds what UISprite holds.
public class UISlicedSprite : UISprite
{
}
