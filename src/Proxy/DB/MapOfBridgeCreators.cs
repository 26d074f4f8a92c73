using System;
using System.Collections.Generic;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// The bridge creator registered for each server interface type; a later registration for
	/// the same interface replaces the earlier one.
	/// </summary>
	internal static class MapOfBridgeCreators
	{
		private static readonly Dictionary<Type, InterfaceBridgeCreator> s_creators = new Dictionary<Type, InterfaceBridgeCreator>();

		internal static void add(Type serverInterface, InterfaceBridgeCreator creator)
		{
			lock (s_creators)
			{
				s_creators[serverInterface] = creator;
			}
		}

		internal static InterfaceBridgeCreator find(Type serverInterface)
		{
			lock (s_creators)
			{
				s_creators.TryGetValue(serverInterface, out InterfaceBridgeCreator creator);
				return creator;
			}
		}
	}
}
