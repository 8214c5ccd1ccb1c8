using System;

internal unsafe partial class Module1
{
	internal static void hsk(BattleServerManager* arg0, int arg1, sbyte* arg2, sbyte* arg3, sbyte* arg4, sbyte* arg5)
	{
		throw new NotImplementedException();
	}

	internal static void hsm(BattleServerManager* arg0, int arg1)
	{
		throw new NotImplementedException();
	}

	internal static void hsg(uint arg0)
	{
		throw new NotImplementedException();
	}
}
