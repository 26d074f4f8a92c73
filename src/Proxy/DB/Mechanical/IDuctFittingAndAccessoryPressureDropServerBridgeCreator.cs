/*
 * Registers a bridge creator for the duct fitting and accessory pressure drop server interface.
 * Because the constructor is private and does the registering, create is the only way to build and
 * register one.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;


namespace Autodesk.Revit.Proxy.DB.Mechanical {
internal unsafe class IDuctFittingAndAccessoryPressureDropServerBridgeCreator : InterfaceBridgeCreator
{
	#region Constructors

	// ===========================================================================

	#region Constructors

		private static IDuctFittingAndAccessoryPressureDropServerBridgeCreator s_bridgeCreator = null;

        public static void create()
        {		
			s_bridgeCreator = new IDuctFittingAndAccessoryPressureDropServerBridgeCreator();
        }
		
        /// <summary>
        /// private constructor.
        /// </summary>

		private IDuctFittingAndAccessoryPressureDropServerBridgeCreator(
        )
        {
        	// The registration happens inside the constructor, so no instance can exist without
        	// being added to the map under this interface type.
        	MapOfBridgeCreators.add(typeof(IDuctFittingAndAccessoryPressureDropServerBase), this);
        }

        #endregion

	#endregion
}
}
