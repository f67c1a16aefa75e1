/*
 * Declares the handler signature for process events carrying ProcessEventArgs.
 */
namespace ProcessWrapperAPI
{
    public delegate void ProcessEventHandler(object sender, ProcessEventArgs args);
}
