/*
 * Opens a modal dialog for one kind of rule and returns whatever object that dialog produced, or
 * null when the user does not confirm. RunRule forwards to RunRuleDialog, which picks the dialog
 * from the RulesType value. The result type differs per case, so callers must cast it according to
 * the type they asked for.
 */
using System.Windows.Forms;

/// <summary>
/// helper class for open rules form
/// </summary>
public sealed class RuleDialogLauncher
{
    /// <summary>
    /// Selects which dialog RunRuleDialog opens; each member has its own case there.
    /// </summary>
    public enum RulesType
    {
        Insert, 
        Delete, 
        Replace, 
        Extension,
        Change_Case,
        Incremental
    }

    /// <summary>
    /// Opens the dialog of the given rule.
    /// </summary>
    public static object RunRule(RulesType operationType)
    {
        return RunRuleDialog(operationType);
    }

    /// <summary>
    /// Shows the dialog of the given rule and returns its result.
    /// </summary>
    public static object RunRuleDialog(RulesType operationType)
    {
        // Every case follows the same pattern: create the dialog, show it modally, and return its
        // result only when it closed with DialogResult.OK. Any other result breaks out to the
        // final return null.
        switch (operationType)
        {
            case RulesType.Insert:
                InsertRuleDialog insert = new InsertRuleDialog();
                if (insert.ShowDialog() == DialogResult.OK)
                {
                    return insert.GetInsert();
                }
                break;
            case RulesType.Delete:
                DeleteRuleDialog delete = new DeleteRuleDialog();
                if (delete.ShowDialog() == DialogResult.OK)
                {
                    return delete.GetDelete();
                }
                break;
            case RulesType.Replace:
                ReplaceDialog replace = new ReplaceDialog();
                if (replace.ShowDialog() == DialogResult.OK)
                {
                    return replace.GetResult();
                }
                break;
            case RulesType.Extension:
                EditItemDialog extension = new EditItemDialog();
                if (extension.ShowDialog() == DialogResult.OK)
                {
                    return extension.GetResult();
                }
                break;
            case RulesType.Change_Case:
                CaseOptionsForm changeCase = new CaseOptionsForm();
                if (changeCase.ShowDialog() == DialogResult.OK)
                {
                    // Unlike the other cases, this dialog exposes its result through a property
                    // rather than a method.
                    return changeCase.Result;
                }
                break;
            case RulesType.Incremental:
                IncrementSettingsForm incremental = new IncrementSettingsForm();
                if (incremental.ShowDialog() == DialogResult.OK)
                {
                    return incremental.GetSettings();
                }
                break;
            default:
                return null;
        }
        return null;
    }
}
