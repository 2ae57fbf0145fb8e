// Stand-in for the maker's report service: each call sends nothing.
public static class ReportSender
{
    public static void StartErrorReport()
    {
    }

    public static void StartAdminReport()
    {
    }

    public static void StartUserReport()
    {
    }

    public static void StartHeartbeatReport()
    {
    }
}
