using System;

internal unsafe partial class Module1
{
	internal static TiXmlNode* jfg(TiXmlNode* arg0, sbyte* arg1)
	{
		throw new NotImplementedException();
	}
}
