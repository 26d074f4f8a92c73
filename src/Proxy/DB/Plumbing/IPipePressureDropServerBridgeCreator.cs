/*
 * Registers a bridge creator for the pipe pressure drop server interface. create builds the
 * instance, and the constructor adds it to MapOfBridgeCreators.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;


namespace Autodesk.Revit.Proxy.DB.Plumbing {
internal unsafe class IPipePressureDropServerBridgeCreator : InterfaceBridgeCreator
{
	#region Constructors

	// ===========================================================================

	#region Constructors

		private static IPipePressureDropServerBridgeCreator s_bridgeCreator = null;

        public static void create()
        {		
			// A repeated call registers a fresh instance again under the same type key.
			s_bridgeCreator = new IPipePressureDropServerBridgeCreator();
        }
		
        /// <summary>
        /// private constructor.
        /// </summary>

		private IPipePressureDropServerBridgeCreator(
        )
        {
        	MapOfBridgeCreators.add(typeof(IPipePressureDropServerBase), this);
        }

        #endregion

	#endregion
}
}
