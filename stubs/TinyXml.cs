/// <summary>
/// Stands in for TinyXML (built without TIXML_USE_STL). Only TiXmlNode::FirstChild(const char*) is
/// called out of line. TiXmlNode layout: +24 first child, +28 last child, +32 value (a TiXmlString:
/// a pointer to its rep {+0 size, +4 capacity, +8 characters with a closing 0}), +40 next sibling.
/// </summary>
internal unsafe partial class Module1
{
	/// <summary>
	/// Returns the first child whose value equals the given text, or null.
	/// </summary>
	internal static TiXmlNode* TiXmlNode_FirstChildConst(TiXmlNode* node, sbyte* value)
	{
		for (byte* child = *(byte**)((byte*)node + 24); child != null; child = *(byte**)(child + 40))
		{
			byte* text = *(byte**)(child + 32) + 8;
			int i = 0;
			while (text[i] == (byte)value[i] && text[i] != 0)
			{
				i++;
			}
			if (text[i] == (byte)value[i])
			{
				return (TiXmlNode*)child;
			}
		}
		return null;
	}
}
