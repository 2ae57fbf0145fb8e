/*
 * Builds a rename preview for a list of files, turns rule settings into rule-list rows, and offers
 * a small dialog for picking a key. RenamePreviewBuilder does all its work in its constructor. It
 * runs each file's name through the rules in rule-list order and writes the outcome onto the
 * file's list item. It collects a combined new-path-and-original-path string per file, then checks
 * each new path and marks failing rows red and bold under one error message. RuleItemBuilder sends
 * a settings object, by its exact runtime type, to a method that writes a description and appends
 * a rule row holding those settings. TemplatePickerForm fills a combo box from four key lists and,
 * on OK, wraps the chosen key into a preset string.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public sealed class RenamePreviewBuilder
{
	/// <summary>
	/// Matches UpdateItem's signature so Invoke can call UpdateItem again on the list's own thread.
	/// </summary>
	private delegate void UpdateItemDelegate(string text, Color color, Font font, int index);

	private ListView fileList;

	private ListView ruleList;

	private ToolStripProgressBar progressBar;

	private ToolStripStatusLabel statusLabel;

	/// <summary>
	/// Holds each file's Tag in list order; numbering looks up a file here to find the file before
	/// it.
	/// </summary>
	private Collection<string> originalPaths = new Collection<string>();

	private Collection<string> results = new Collection<string>();

	/// <summary>
	/// IsReservedName compares these case-insensitively with the name without extension, so a match
	/// fails whatever the extension.
	/// </summary>
	private string[] reservedNames = new string[]{ StringTable.wr(-1453183483), StringTable.wr(-1453183473), StringTable.wr(-1453183439), StringTable.wr(-1453183429), StringTable.wr(-1453183443), StringTable.wr(-1453183402), StringTable.wr(-1453183397), StringTable.wr(-1453183412), StringTable.wr(-1453183375), StringTable.wr(-1453183366), StringTable.wr(-1453183377), StringTable.wr(-1453186672), StringTable.wr(-1453186683), StringTable.wr(-1453186674), StringTable.wr(-1453186637), StringTable.wr(-1453186652), StringTable.wr(-1453186647), StringTable.wr(-1453186606), StringTable.wr(-1453186617), StringTable.wr(-1453186616), StringTable.wr(-1453186563), StringTable.wr(-1453186586) };

	private string currentName;

	/// <summary>
	/// Stays -1 until the first checked numbering rule runs, then carries across files in list
	/// order. For example, Start 5 and Step 10 give 5, 15 and 25 to the first three files.
	/// </summary>
	private int counter = -1;

	/// <summary>
	/// Cleared once per builder, so Start is loaded only at the first numbering rule and not again
	/// for each file.
	/// </summary>
	private bool firstNumbering = true;

	public RenamePreviewBuilder(ListView files, ListView rules, ToolStripProgressBar progress, ToolStripStatusLabel status)
	{
		this.fileList = files;
		this.ruleList = rules;
		this.statusLabel = status;
		this.progressBar = progress;
		// One tick per rule per file, checked or not; 4 files and 3 rules give a maximum of 12.
		this.progressBar.Maximum = files.Items.Count * rules.Items.Count;
		this.progressBar.Value = 0;
		this.results.Clear();
		foreach (ListViewItem item in files.Items)
		{
			// currentName is reset to the file's Tag before its rules run, so one file's output
			// never feeds the next. The Tag is added to originalPaths first because numbering
			// looks up this file's position there.
			this.currentName = item.Tag.ToString();
			this.originalPaths.Add(item.Tag.ToString());
			this.ApplyRules(item);
		}
		string errors = string.Empty;
		for (int index = 0; index < this.results.Count; index++)
		{
			// Each result is stored as new path, separator, original path; element 0 is the new path. Empty
			// pieces are dropped by the split, so a result whose new path is empty would make
			// element 0 the original path.
			string newPath = this.results[index].Split(new string[] { StringTable.wr(-1453167699) }, StringSplitOptions.RemoveEmptyEntries)[0];
			// An empty file name, such as a path ending in a separator, is listed once; the
			// Contains test keeps repeats out of the message.
			if (string.IsNullOrEmpty(Path.GetFileName(newPath)))
			{
				if (!errors.Contains(newPath + StringTable.wr(-1453186581)))
				{
					errors = errors + newPath + StringTable.wr(-1453186803);
				}
				this.MarkInvalid(files, index, StringTable.wr(-1453186783));
			}
			else if (newPath.Length > 259)
			{
				// The checks form one else-if chain, so only the first failing check reports. A
				// 260-character path fails here and a 259-character one passes.
				errors = errors + Path.GetFileName(newPath + StringTable.wr(-1453186728)) + StringTable.wr(-1453166196);
				this.MarkInvalid(files, index, StringTable.wr(-1453186692));
			}
			else if (Path.GetDirectoryName(newPath).Length > 247)
			{
				// The directory part alone may be at most 247 characters.
				errors = errors + Path.GetFileName(newPath + StringTable.wr(-1453186927)) + StringTable.wr(-1453166196);
				this.MarkInvalid(files, index, StringTable.wr(-1453186896));
			}
			else if (AppHelpers.ContainsBlockedTokensOrSeparator(Path.GetFileName(newPath)))
			{
				// Rejects a file name that the helper flags.
				errors = errors + Path.GetFileName(newPath) + StringTable.wr(-1453186864);
				this.MarkInvalid(files, index, StringTable.wr(-1453186830));
			}
			else if (Path.GetFileName(newPath).Length - Path.GetExtension(newPath).Length == 0 || Path.GetFileNameWithoutExtension(newPath.Replace(StringTable.wr(-1453172174), string.Empty)).Length == 0)
			{
				// Catches names that are only an extension, e.g. ".txt": the name length 4 minus
				// the extension length 4 gives 0. It also catches a name that is empty once a
				// fixed substring is removed from the path.
				errors = errors + Path.GetFileName(newPath) + StringTable.wr(-1453187053);
				this.MarkInvalid(files, index, StringTable.wr(-1453187062));
			}
			else if (this.IsReservedName(Path.GetFileNameWithoutExtension(newPath)))
			{
				// Uses the name without its extension, so a reserved name fails with any extension
				// added.
				errors = errors + Path.GetFileName(newPath) + StringTable.wr(-1453187040);
				this.MarkInvalid(files, index, StringTable.wr(-1453187002));
			}
			else if (this.EndsWithSpaceOrDot(Path.GetFileName(newPath)))
			{
				// Runs only after the earlier checks have ensured a non-empty file name, which
				// EndsWithSpaceOrDot relies on.
				errors = errors + Path.GetFileName(newPath) + StringTable.wr(-1453186949);
				this.MarkInvalid(files, index, StringTable.wr(-1453186146));
			}
			// Runs after the chain whatever its outcome, so a row may collect two reasons. It
			// compares against each item's stored new path and marks the row at index, not the
			// other row.
			foreach (FileListItem other in files.Items)
			{
				if (other.GetNewPath() == newPath && other.Index != index && !errors.Contains(other.GetNewPath() + StringTable.wr(-1453186128)))
				{
					errors = errors + other.GetNewPath() + StringTable.wr(-1453186135);
					this.MarkInvalid(files, index, StringTable.wr(-1453186112));
				}
			}
		}
		AppHelpers.AutoSizeColumns(files);
		AppHelpers.ShowTemporaryStatus(this.statusLabel);
		// Shows one combined dialog, and only when at least one check added text.
		if (errors.Length > 0)
		{
			AppHelpers.ShowError(StringTable.wr(-1453186050) + errors + StringTable.wr(-1453186290));
		}
	}

	/// <summary>
	/// Returns the live collection, not a copy; entries follow file-list order in
	/// new path, separator, original path form.
	/// </summary>
	public Collection<string> GetResults()
	{
		return this.results;
	}

	/// <summary>
	/// When called off the list's thread, Invoke waits while this method runs again on the UI
	/// thread, which then updates column 2's text, color and font.
	/// </summary>
	private void UpdateItem(string text, Color color, Font font, int index)
	{
		if (this.fileList.InvokeRequired)
		{
			this.fileList.Invoke(new UpdateItemDelegate(this.UpdateItem), new object[] { text, color, font, index });
			return;
		}
		this.fileList.Items[index].SubItems[2].Text = text;
		this.fileList.Items[index].SubItems[2].ForeColor = color;
		this.fileList.Items[index].SubItems[2].Font = font;
	}

	/// <summary>
	/// Takes the whole file name, which the earlier checks keep non-empty: on empty text Length - 1
	/// and LastIndexOf are both -1, which would count as ending in a space or dot.
	/// </summary>
	private bool EndsWithSpaceOrDot(string text)
	{
		return text.LastIndexOf(' ') == text.Length - 1 || text.LastIndexOf('.') == text.Length - 1;
	}

	/// <summary>
	/// Checks every table entry in turn, lowercasing both sides on each comparison; it returns
	/// false when nothing matches.
	/// </summary>
	private bool IsReservedName(string name)
	{
		foreach (string reserved in this.reservedNames)
		{
			if (reserved.ToLower() == name.ToLower())
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Styles the row as invalid and flags the item without changing the column text.
	/// </summary>
	private void MarkInvalid(ListView files, int index)
	{
		files.Items[index].SubItems[2].Font = new Font(files.Items[index].SubItems[2].Font, FontStyle.Bold);
		files.Items[index].SubItems[2].ForeColor = Color.Red;
		((FileListItem)files.Items[index]).SetValid(false);
	}

	/// <summary>
	/// Sets bold red on column 2 and flags the item invalid so it is recorded as failing.
	/// </summary>
	private void MarkInvalid(ListView files, int index, string reason)
	{
		files.Items[index].SubItems[2].Font = new Font(files.Items[index].SubItems[2].Font, FontStyle.Bold);
		files.Items[index].SubItems[2].ForeColor = Color.Red;
		// Appends a separator and the reason, so a row marked twice shows both reasons.
		files.Items[index].SubItems[2].Text = files.Items[index].SubItems[2].Text + StringTable.wr(-1453172174) + reason;
		((FileListItem)files.Items[index]).SetValid(false);
	}

	/// <summary>
	/// Runs the rules for one file, reading and writing currentName. It records the final name on
	/// the item, plus a result string for the constructor to validate.
	/// </summary>
	private void ApplyRules(ListViewItem item)
	{
		// Without this, column 2 would take the whole item's style and the red or italic settings
		// would not show.
		item.UseItemStyleForSubItems = false;
		foreach (ItemRecord rule in this.ruleList.Items)
		{
			this.progressBar.Value++;
			if (rule.Checked)
			{
				// Each known case ends in continue, which skips the SetNewPath below. The item's
				// path is therefore written only after unchecked rules and once more at the end.
				switch (rule.GetRuleType())
				{
				case RuleDialogLauncher.RulesType.Insert:
					this.currentName = RuleApplier.Apply((InsertSettings)rule.GetSettings(), this.currentName, ((FileListItem)item).GetOriginalPath());
					continue;
				case RuleDialogLauncher.RulesType.Replace:
					this.currentName = RuleApplier.Apply((ReplaceOptions)rule.GetSettings(), this.currentName, ((FileListItem)item).GetOriginalPath());
					continue;
				case RuleDialogLauncher.RulesType.Change_Case:
					this.currentName = RuleApplier.Apply((CaseSettings)rule.GetSettings(), this.currentName);
					continue;
				case RuleDialogLauncher.RulesType.Delete:
					this.currentName = RuleApplier.Apply((TextRemovalOptions)rule.GetSettings(), this.currentName);
					continue;
				case RuleDialogLauncher.RulesType.Extension:
					this.currentName = RuleApplier.Apply((PrefixedLabel)rule.GetSettings(), this.currentName);
					continue;
				case RuleDialogLauncher.RulesType.Incremental:
					// The first numbering rule reached loads Start; later files keep counting from
					// the running value.
					if (this.firstNumbering)
					{
						this.counter = ((NumberingOptions)rule.GetSettings()).Start;
						this.firstNumbering = false;
					}
					// When repeats are allowed, numbering restarts whenever this file's directory
					// differs from the previous file's. The file is found by its original path, so
					// earlier rules do not hide it; IndexOf > 0 skips the first file.
					if (((NumberingOptions)rule.GetSettings()).AllowRepeats && this.originalPaths.IndexOf(item.Tag.ToString()) > 0 && Path.GetDirectoryName(this.currentName) != Path.GetDirectoryName(this.originalPaths[this.originalPaths.IndexOf(item.Tag.ToString()) - 1]))
					{
						this.counter = ((NumberingOptions)rule.GetSettings()).Start;
					}
					// The number is applied before stepping, so the first file gets Start itself.
					this.currentName = RuleApplier.Apply((NumberingOptions)rule.GetSettings(), this.currentName, this.counter);
					this.counter += ((NumberingOptions)rule.GetSettings()).Step;
					continue;
				}
				// Reached only for a rule type with no case. It returns before the item's style,
				// path, validity and result are set, so results gets no entry for this file.
				AppHelpers.ShowError(StringTable.wr(-1453186212));
				return;
			}
			((FileListItem)item).SetNewPath(this.currentName);
			((FileListItem)item).SetValid(true);
		}
		// Black italic marks a preview row; MarkInvalid later overrides it with bold red for
		// failures.
		item.SubItems[2].ForeColor = Color.Black;
		item.SubItems[2].Font = new Font(item.SubItems[2].Font, FontStyle.Italic);
		((FileListItem)item).SetNewPath(this.currentName.Replace(StringTable.wr(-1453186231), StringTable.wr(-1453167622)).Replace(StringTable.wr(-1453186192), StringTable.wr(-1453167622)));
		((FileListItem)item).SetValid(true);
		// The separator written here is what the constructor splits on; keep the two in step.
		this.results.Add(this.currentName + StringTable.wr(-1453167699) + item.Tag.ToString());
	}
}

public sealed class RuleItemBuilder
{
	public RuleItemBuilder()
	{
	}

	/// <summary>
	/// Matches the exact runtime type, so a subclass of a settings type adds no row; null or any
	/// other type also adds nothing.
	/// </summary>
	public static void AddRuleItem(object rule, ListView rules)
	{
		if (rule != null)
		{
			Type type = rule.GetType();
			if (type == typeof(InsertSettings))
			{
				RuleItemBuilder.AddInsertItem((InsertSettings)rule, rules);
			}
			else if (type == typeof(TextRemovalOptions))
			{
				RuleItemBuilder.AddRemovalItem((TextRemovalOptions)rule, rules);
			}
			else if (type == typeof(CaseSettings))
			{
				RuleItemBuilder.AddCaseItem((CaseSettings)rule, rules);
			}
			else if (type == typeof(PrefixedLabel))
			{
				RuleItemBuilder.AddExtensionItem((PrefixedLabel)rule, rules);
			}
			else if (type == typeof(ReplaceOptions))
			{
				RuleItemBuilder.AddReplaceItem((ReplaceOptions)rule, rules);
			}
			else if (type == typeof(NumberingOptions))
			{
				RuleItemBuilder.AddNumberingItem((NumberingOptions)rule, rules);
			}
		}
	}

	/// <summary>
	/// Appends an Incremental row whose description spells out start, step, origin, where the
	/// number goes and whether repeats are allowed.
	/// </summary>
	private static void AddNumberingItem(NumberingOptions options, ListView rules)
	{
		string description = string.Concat(StringTable.wr(-1453185568), options.Start, StringTable.wr(-1453185784), options.Step, StringTable.wr(-1453172174));
		if (options.Origin == NumberingOptions.IncrementalFrom.AlphabeticOrder)
		{
			description += StringTable.wr(-1453185733);
		}
		else if (options.Origin == NumberingOptions.IncrementalFrom.ListOrder)
		{
			description += StringTable.wr(-1453185698);
		}
		else if (options.Origin == NumberingOptions.IncrementalFrom.Random)
		{
			description += StringTable.wr(-1453185673);
		}
		description += StringTable.wr(-1453185682);
		if (options.InsertMode == NumberingOptions.InsertIncrementalNumber.After)
		{
			description += StringTable.wr(-1453185914);
		}
		else if (options.InsertMode == NumberingOptions.InsertIncrementalNumber.Before)
		{
			description += StringTable.wr(-1453185865);
		}
		else if (options.InsertMode == NumberingOptions.InsertIncrementalNumber.Random)
		{
			description += StringTable.wr(-1453185873);
		}
		if (options.AllowRepeats)
		{
			description += StringTable.wr(-1453185853);
		}
		else
		{
			description += StringTable.wr(-1453185810);
		}
		// ApplyRules casts the stored settings by this RulesType, so the type given here must stay
		// paired with NumberingOptions.
		ItemRecord item = new ItemRecord(StringTable.wr(-1453186034), description, options, RuleDialogLauncher.RulesType.Incremental);
		item.SetSettings(options);
		rules.Items.Add(item);
		AppHelpers.AutoSizeColumns(rules);
	}

	private static void AddReplaceItem(ReplaceOptions options, ListView rules)
	{
		string description = StringTable.wr(-1453185992);
		foreach (string text in options.Find)
		{
			description = description + text + StringTable.wr(-1453173152);
		}
		// These strip trailing spaces, then trailing commas. That removes the last separator only
		// if it is made of those characters; such characters at the end of the last term go too.
		description = description.TrimEnd(' ');
		description = description.TrimEnd(',');
		description = description + StringTable.wr(-1453185956) + options.Replace + StringTable.wr(-1453185971);
		if (options.ReplaceType == ReplaceOptions.HowToReplace.AllOccurrences)
		{
			description += StringTable.wr(-1453185929);
		}
		else if (options.ReplaceType == ReplaceOptions.HowToReplace.First)
		{
			description += StringTable.wr(-1453185937);
		}
		else if (options.ReplaceType == ReplaceOptions.HowToReplace.Last)
		{
			description += StringTable.wr(-1453185127);
		}
		else if (options.ReplaceType == ReplaceOptions.HowToReplace.RandomOccourrence)
		{
			// Only this replace mode adds a number, the chosen occurrence, to the description.
			description = description + StringTable.wr(-1453185144) + options.RandomOccourrenceNth + StringTable.wr(-1453172174);
		}
		if (options.ReplaceExtensions)
		{
			description += StringTable.wr(-1453185060);
		}
		else
		{
			description += StringTable.wr(-1453185034);
		}
		if (options.CaseSensitive)
		{
			description += StringTable.wr(-1453185259);
		}
		else
		{
			description += StringTable.wr(-1453185278);
		}
		// The Replace RulesType is what makes ApplyRules cast these settings to ReplaceOptions.
		ItemRecord item = new ItemRecord(StringTable.wr(-1453174016), description, options, RuleDialogLauncher.RulesType.Replace);
		item.SetSettings(options);
		rules.Items.Add(item);
		AppHelpers.AutoSizeColumns(rules);
	}

	/// <summary>
	/// Describes the extension text and whether it overwrites, stored under RulesType.Extension,
	/// which ApplyRules reads back as PrefixedLabel.
	/// </summary>
	private static void AddExtensionItem(PrefixedLabel options, ListView rules)
	{
		string description = StringTable.wr(-1453185241) + options.GetExtension() + StringTable.wr(-1453185192);
		if (options.GetOverwrite())
		{
			description += StringTable.wr(-1453185213);
		}
		else
		{
			description += StringTable.wr(-1453185387);
		}
		ItemRecord item = new ItemRecord(StringTable.wr(-1453185358), description, options, RuleDialogLauncher.RulesType.Extension);
		item.SetSettings(options);
		rules.Items.Add(item);
		AppHelpers.AutoSizeColumns(rules);
	}

	/// <summary>
	/// Builds a Change_Case row; each CaseType value adds its own phrase, and a value with no
	/// branch adds none.
	/// </summary>
	private static void AddCaseItem(CaseSettings options, ListView rules)
	{
		string description = StringTable.wr(-1453185365);
		if (options.OptionType == CaseSettings.CaseType.AllFirstLetterOfEveryWordUpperCase)
		{
			description += StringTable.wr(-1453185337);
		}
		else if (options.OptionType == CaseSettings.CaseType.AllToLowerCase)
		{
			description += StringTable.wr(-1453185520);
		}
		else if (options.OptionType == CaseSettings.CaseType.AllToUpperCase)
		{
			description += StringTable.wr(-1453185483);
		}
		else if (options.OptionType == CaseSettings.CaseType.AlternateCase)
		{
			description += StringTable.wr(-1453185490);
		}
		else if (options.OptionType == CaseSettings.CaseType.FirstLetterUpperCase)
		{
			description += StringTable.wr(-1453185466);
		}
		else if (options.OptionType == CaseSettings.CaseType.InvertCase)
		{
			description += StringTable.wr(-1453185439);
		}
		else if (options.OptionType == CaseSettings.CaseType.RandomCase)
		{
			description += StringTable.wr(-1453180516);
		}
		if (options.IgnoreFileExtention)
		{
			description += StringTable.wr(-1453180533);
		}
		else
		{
			description += StringTable.wr(-1453180510);
		}
		ItemRecord item = new ItemRecord(StringTable.wr(-1453180474), description, options, RuleDialogLauncher.RulesType.Change_Case);
		item.SetSettings(options);
		rules.Items.Add(item);
		AppHelpers.AutoSizeColumns(rules);
	}

	/// <summary>
	/// Builds a Delete row. Text-based modes list their texts, position modes append numbers from
	/// the settings, and all modes add the extension and case phrases.
	/// </summary>
	private static void AddRemovalItem(TextRemovalOptions options, ListView rules)
	{
		string text = string.Empty;
		ItemRecord item;
		if (options.GetWhereToRemove() == TextRemovalOptions.WhereToRemove.RemoveThisText)
		{
			text += StringTable.wr(-1453180432);
			foreach (string found in options.GetTexts())
			{
				text = text + found + StringTable.wr(-1453173152);
			}
			text = text.TrimEnd(' ');
			text = text.TrimEnd(',');
			text += StringTable.wr(-1453185192);
		}
		else if (options.GetWhereToRemove() == TextRemovalOptions.WhereToRemove.RemoveAllExceptThisText)
		{
			text += StringTable.wr(-1453180651);
			foreach (string kept in options.GetTexts())
			{
				text = text + kept + StringTable.wr(-1453173152);
			}
			text = text.TrimEnd(' ');
			text = text.TrimEnd(',');
			text += StringTable.wr(-1453185192);
		}
		else if (options.GetWhereToRemove() == TextRemovalOptions.WhereToRemove.AfterPosition)
		{
			text = text + StringTable.wr(-1453180621) + options.GetStartPosition().ToString();
		}
		else if (options.GetWhereToRemove() == TextRemovalOptions.WhereToRemove.BeforePosition)
		{
			text = text + StringTable.wr(-1453180590) + options.GetStartPosition().ToString();
		}
		else if (options.GetWhereToRemove() == TextRemovalOptions.WhereToRemove.BetweenPosition)
		{
			// The between mode prints GetEndPosition and GetPositionIndex, not GetStartPosition.
			text = text + StringTable.wr(-1453180548) + options.GetEndPosition() + StringTable.wr(-1453180772) + options.GetPositionIndex();
		}
		if (options.GetIncludeExtension())
		{
			text += StringTable.wr(-1453180800);
		}
		else
		{
			text += StringTable.wr(-1453180763);
		}
		if (options.GetIgnoreCase())
		{
			text += StringTable.wr(-1453185259);
		}
		else
		{
			text += StringTable.wr(-1453185278);
		}
		item = new ItemRecord(StringTable.wr(-1453170766), text, options, RuleDialogLauncher.RulesType.Delete);
		item.SetSettings(options);
		rules.Items.Add(item);
		AppHelpers.AutoSizeColumns(rules);
	}

	/// <summary>
	/// Builds an Insert row. Modes that insert before or after text list their search terms; a
	/// WhereToInsert value with no case adds no position phrase.
	/// </summary>
	private static void AddInsertItem(InsertSettings options, ListView rules)
	{
		string description = StringTable.wr(-1453180710) + options.GetText() + StringTable.wr(-1453185192);
		switch (options.GetWhereToInsert())
		{
		case InsertSettings.WhereToInsert.AfterText:
		{
			description += StringTable.wr(-1453180725);
			foreach (string term in options.GetTerms())
			{
				description = description + term + StringTable.wr(-1453173152);
			}
			// Same trimming as in AddReplaceItem, which drops the separator left after the last
			// term.
			description = description.TrimEnd(' ');
			description = description.TrimEnd(',');
			description += StringTable.wr(-1453185192);
			break;
		}
		case InsertSettings.WhereToInsert.BeforeText:
		{
			description += StringTable.wr(-1453180692);
			foreach (string term in options.GetTerms())
			{
				description = description + term + StringTable.wr(-1453173152);
			}
			description = description.TrimEnd(' ');
			description = description.TrimEnd(',');
			description += StringTable.wr(-1453185192);
			break;
		}
		case InsertSettings.WhereToInsert.Beginning:
			description += StringTable.wr(-1453185865);
			break;
		case InsertSettings.WhereToInsert.End:
			description += StringTable.wr(-1453180928);
			break;
		case InsertSettings.WhereToInsert.RandomPosition:
			description += StringTable.wr(-1453185873);
			break;
		case InsertSettings.WhereToInsert.SpecificPosition:
			description = description + StringTable.wr(-1453180878) + options.GetPosition() + StringTable.wr(-1453185192);
			break;
		}
		if (options.GetOverwrite())
		{
			description += StringTable.wr(-1453180844);
		}
		else
		{
			description += StringTable.wr(-1453180850);
		}
		ItemRecord item = new ItemRecord(StringTable.wr(-1453168203), description, options, RuleDialogLauncher.RulesType.Insert);
		item.SetSettings(options);
		rules.Items.Add(item);
		AppHelpers.AutoSizeColumns(rules);
	}
}

public sealed class TemplatePickerForm : Form
{
	private IContainer components;

	private ComboBox keyComboBox;

	private Button cancelButton;

	private Button okButton;

	private string selectedPreset;

	/// <summary>
	/// WindowPositioner runs after InitializeComponent, once the form's size and start position are
	/// set.
	/// </summary>
	public TemplatePickerForm()
	{
		this.InitializeComponent();
		WindowPositioner.ApplyPosition(this);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// AcceptButton and CancelButton let Enter and Escape trigger the two buttons. The OK button
	/// has no DialogResult of its own, so its click handler sets one.
	/// </summary>
	private void InitializeComponent()
	{
		this.keyComboBox = new ComboBox();
		this.cancelButton = new Button();
		this.okButton = new Button();
		base.SuspendLayout();
		this.keyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.keyComboBox.FormattingEnabled = true;
		this.keyComboBox.Location = new Point(12, 12);
		this.keyComboBox.Name = StringTable.wr(-1453186345);
		this.keyComboBox.Size = new Size(325, 21);
		this.keyComboBox.TabIndex = 0;
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.cancelButton.Location = new Point(262, 44);
		this.cancelButton.Name = StringTable.wr(-1453168407);
		this.cancelButton.Size = new Size(75, 23);
		this.cancelButton.TabIndex = 1;
		this.cancelButton.Text = StringTable.wr(-1453168558);
		this.cancelButton.UseVisualStyleBackColor = true;
		this.cancelButton.Click += this.cancelButton_Click;
		this.okButton.Location = new Point(181, 44);
		this.okButton.Name = StringTable.wr(-1453168639);
		this.okButton.Size = new Size(75, 23);
		this.okButton.TabIndex = 1;
		this.okButton.Text = StringTable.wr(-1453185592);
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += this.okButton_Click;
		base.AcceptButton = this.okButton;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.CancelButton = this.cancelButton;
		base.ClientSize = new Size(349, 79);
		base.Controls.Add(this.okButton);
		base.Controls.Add(this.cancelButton);
		base.Controls.Add(this.keyComboBox);
		base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringTable.wr(-1453185550);
		base.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringTable.wr(-1453167716);
		base.Load += this.TemplatePickerForm_Load;
		base.ResumeLayout(false);
	}

	/// <summary>
	/// Leaves selectedPreset unset, so a caller reading it after Cancel gets whatever it held
	/// before, null on a fresh form.
	/// </summary>
	private void cancelButton_Click(object sender, EventArgs e)
	{
		base.DialogResult = DialogResult.Cancel;
		base.Close();
	}

	public string GetSelectedPreset()
	{
		return this.selectedPreset;
	}

	private void TemplatePickerForm_Load(object sender, EventArgs e)
	{
		this.FillKeys();
	}

	/// <summary>
	/// Keys are added in a fixed order, file info then media info, EXIF and movie. Setting
	/// SelectedIndex to 0 throws if all four lists are empty.
	/// </summary>
	private void FillKeys()
	{
		foreach (string key in AppHelpers.FileInfoKeys)
		{
			this.keyComboBox.Items.Add(key);
		}
		foreach (string key in AppHelpers.MediaInfoKeys)
		{
			this.keyComboBox.Items.Add(key);
		}
		foreach (string key in AppHelpers.ExifTagKeys)
		{
			this.keyComboBox.Items.Add(key);
		}
		foreach (string key in AppHelpers.MovieKeys)
		{
			this.keyComboBox.Items.Add(key);
		}
		this.keyComboBox.SelectedIndex = 0;
	}

	/// <summary>
	/// The list only allows picking existing items and one is selected at load, so SelectedItem is
	/// set here; the key is wrapped between two fixed strings.
	/// </summary>
	private void okButton_Click(object sender, EventArgs e)
	{
		this.selectedPreset = StringTable.wr(-1453175484) + this.keyComboBox.SelectedItem.ToString() + StringTable.wr(-1453175473);
		base.DialogResult = DialogResult.OK;
		base.Close();
	}
}
