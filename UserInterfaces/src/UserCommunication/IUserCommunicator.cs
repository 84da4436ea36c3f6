/*
 * Declares dialog calls: integer input with a default, open and save file paths with an optional
 * filter, messages with an error flag, and verification returning a bool.
 */
namespace UserInterfaces.UserCommunication
{
    public interface IUserCommunicator
    {
        int AskForIntInput(int defaultValue, string header, string message);
        string GetFilePathForOpening(string filter = null);
        string GetFilePathForSaving(string filter = null);
        void ShowMessage(string header, string message, bool isError = false);
        bool AskForVerification(string header, string message);
    }
}
