/*
 * Registers a bridge creator for the pipe plumbing fixture flow server interface, keyed by its
 * base interface type, when create is called.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;


namespace Autodesk.Revit.Proxy.DB.Plumbing {
internal unsafe class IPipePlumbingFixtureFlowServerBridgeCreator : InterfaceBridgeCreator
{
	#region Constructors

	// ===========================================================================

	#region Constructors

		private static IPipePlumbingFixtureFlowServerBridgeCreator s_bridgeCreator = null;

        public static void create()
        {		
			s_bridgeCreator = new IPipePlumbingFixtureFlowServerBridgeCreator();
        }
		
        /// <summary>
        /// private constructor.
        /// </summary>

		private IPipePlumbingFixtureFlowServerBridgeCreator(
        )
        {
        	// The creator adds itself here, so create only needs to keep the instance in the
        	// static field.
        	MapOfBridgeCreators.add(typeof(IPipePlumbingFixtureFlowServerBase), this);
        }

        #endregion

	#endregion
}
}
