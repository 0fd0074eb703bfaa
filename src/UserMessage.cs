/// <summary>
/// A message handler whose methods have no effect: it gives no access data, ignores access data
/// passed in, and answers every message request with DialogResult.None.
/// </summary>
public class UserMessage
{
    public UserMessage() { }

    public void StartupMessage(string ignored)
    {
        ignored = "";
    }

    public void SetAccessData(out System.Collections.Generic.Dictionary<string, object> axAccValues)
    {
        axAccValues = null;
    }

    public void QueryAccessData(System.Collections.Generic.Dictionary<string, object> axAccValues)
    {
    }

    public System.Windows.Forms.DialogResult ShowMessage(int AxProtectorErrorCode, System.Collections.Generic.Dictionary<string, object> Parameters)
    {
        return System.Windows.Forms.DialogResult.None;
    }
}
