/*
 * Two answers to whether an open document may be closed.
 */
namespace Renlezo.ProjectCreator.WinForms
{
    internal enum DocumentClosingResponses
    {
        OkayToClose,
        DontClose
    }
}
