/*
 * Registers a bridge creator for the analytical current calculation server interface: create
 * builds an instance, and its private constructor adds that instance to MapOfBridgeCreators.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;


namespace Autodesk.Revit.Proxy.DB.Electrical {
internal unsafe class IAnalyticalCurrentCalculationServerBridgeCreator : InterfaceBridgeCreator
{
	#region Constructors

	// ===========================================================================

	#region Constructors

		private static IAnalyticalCurrentCalculationServerBridgeCreator s_bridgeCreator = null;

        public static void create()
        {		
			// Each call builds a new instance and registers it again, and the static field keeps
			// only the latest one reachable.
			s_bridgeCreator = new IAnalyticalCurrentCalculationServerBridgeCreator();
        }
		
        /// <summary>
        /// private constructor.
        /// </summary>

		private IAnalyticalCurrentCalculationServerBridgeCreator(
        )
        {
        	MapOfBridgeCreators.add(typeof(IAnalyticalCurrentCalculationServerBase), this);
        }

        #endregion

	#endregion
}
}
