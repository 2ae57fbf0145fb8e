using System.Windows.Forms;

/// <summary>
/// A row of the rule list: Rule | Description, with the rule's settings and kind. Checked when made.
/// </summary>
public sealed class ItemRecord : ListViewItem
{
    private object settings;
    private RuleDialogLauncher.RulesType type;

    public ItemRecord(string name, string description, object settings, RuleDialogLauncher.RulesType type)
        : base(new string[] { name, description })
    {
        this.settings = settings;
        this.type = type;
        Checked = true;
    }

    public RuleDialogLauncher.RulesType GetRuleType()
    {
        return type;
    }

    public void SetSettings(object settings)
    {
        this.settings = settings;
    }

    public object GetSettings()
    {
        return settings;
    }
}
