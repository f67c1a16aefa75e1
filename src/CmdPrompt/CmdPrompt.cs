/*
 * Declares the handler signature for console events carrying ConsoleEventArgs.
 */
namespace CmdPrompt
{
    public delegate void ConsoleEventHandler(object sender, ConsoleEventArgs args);
}
