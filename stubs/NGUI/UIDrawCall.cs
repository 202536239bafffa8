// Stand-in for NGUI's UIDrawCall: only its clipping kinds are used (by UIPanel.clipping).
public class UIDrawCall
{
	public enum Clipping { None, HardClip, AlphaClip, SoftClip }
}
