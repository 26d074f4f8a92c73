/*
 * Registers a bridge creator for the duct pressure drop server interface by building it through
 * create.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;


namespace Autodesk.Revit.Proxy.DB.Mechanical {
internal unsafe class IDuctPressureDropServerBridgeCreator : InterfaceBridgeCreator
{
	#region Constructors

	// ===========================================================================

	#region Constructors

		private static IDuctPressureDropServerBridgeCreator s_bridgeCreator = null;

        public static void create()
        {		
			s_bridgeCreator = new IDuctPressureDropServerBridgeCreator();
        }
		
        /// <summary>
        /// private constructor.
        /// </summary>

		private IDuctPressureDropServerBridgeCreator(
        )
        {
        	// The key is the IDuctPressureDropServerBase type object, and the value is this
        	// instance, which is ready before the constructor returns.
        	MapOfBridgeCreators.add(typeof(IDuctPressureDropServerBase), this);
        }

        #endregion

	#endregion
}
}
