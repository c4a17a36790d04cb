// Stand-in for VSTA's entry point interface, through which the runtime starts and stops the add-in.
namespace Microsoft.VisualStudio.Tools.Applications.Runtime {
    public interface IEntryPoint {
        void FinishInitialization();
        void OnShutdown();
    }
}
