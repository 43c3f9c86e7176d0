// Stand-in for the TalkingData game analytics SDK (TDGAMission, TDGAAccount, AccountType): it records nothing.
public enum AccountType
{
    REGISTERED,
}

public class TDGAAccount
{
    public static TDGAAccount SetAccount(string accountId)
    {
        return new TDGAAccount();
    }

    public void SetAccountName(string accountName)
    {
    }

    public void SetAccountType(AccountType type)
    {
    }
}

public static class TDGAMission
{
    public static void OnBegin(string missionId)
    {
    }

    public static void OnCompleted(string missionId)
    {
    }
}
