/*
 * Delegate type for event handlers that take no arguments and return nothing.
 */
namespace CustomCode {
    public delegate void EmptyEventHandler();

}
