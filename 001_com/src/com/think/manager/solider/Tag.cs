/*
 * Holds string constants for soldier XML data: a version name, the item element name and seven
 * per-item key names.
 */
using System;

namespace com.think.manager.solider
{
	class Tag
	{
		public const String VERSION_NAME = "Solider";
		public const String XML_ITEM = "solider";

		public const String ID = "id";
		public const String IMAGE = "image";
		public const String NAME = "name";
		public const String POSITION = "position";
		public const String HOLD = "hold";
		public const String AUDIO = "audio";
		public const String AUDIO_SKILL = "skillAudio";

		public Tag ()
		{
		}
	}
}
