/*
 * Registers a bridge creator for the pipe fitting and accessory pressure drop server interface.
 * The static create method builds an instance, and its private constructor performs the
 * registration.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;


namespace Autodesk.Revit.Proxy.DB.Plumbing {
internal unsafe class IPipeFittingAndAccessoryPressureDropServerBridgeCreator : InterfaceBridgeCreator
{
	#region Constructors

	// ===========================================================================

	#region Constructors

		private static IPipeFittingAndAccessoryPressureDropServerBridgeCreator s_bridgeCreator = null;

        public static void create()
        {		
			// Calling create more than once builds a second instance, registers it under the same
			// type key, and replaces the static field's reference.
			s_bridgeCreator = new IPipeFittingAndAccessoryPressureDropServerBridgeCreator();
        }
		
        /// <summary>
        /// private constructor.
        /// </summary>

		private IPipeFittingAndAccessoryPressureDropServerBridgeCreator(
        )
        {
        	MapOfBridgeCreators.add(typeof(IPipeFittingAndAccessoryPressureDropServerBase), this);
        }

        #endregion

	#endregion
}
}
