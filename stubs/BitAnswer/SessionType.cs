// Stand-in for the BitAnswer SDK's SessionType: the session-info kind GetSessionInfo passes as a number; no caller names a member.
namespace Com.BitAnswer.Library
{
    public enum SessionType
    {
    }
}
