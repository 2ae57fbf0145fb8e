using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

/// <summary>
/// To read and write lists to file.
/// </summary>
public sealed class StateFiles
{
    /// <summary>
    /// To save a list to a .bin file.
    /// </summary>
    public static void SaveArray(object[] settings)
    {
        SaveFileDialog sfd = new SaveFileDialog();
        sfd.Title = fg.dc("U2F2ZSBMaXN0Li4u");
        sfd.Filter = fg.dc("Q29tbW9uIExpc3QgZmlsZXMgKC5iaW4pfCouYmlufEFsbCBGaWxlcyAoKi4qKXwqLio=");

        if (sfd.ShowDialog() == DialogResult.OK)
        {
            Stream stream = File.Open(sfd.FileName, FileMode.Create);
            BinaryFormatter bformatter = new BinaryFormatter();
            bformatter.Serialize(stream, settings);
            stream.Close();
        }
    }

    /// <summary>
    /// To load a list that was saved to a .bin file.
    /// </summary>
    public static object[] LoadArray()
    {
        OpenFileDialog ofd = new OpenFileDialog();
        ofd.Title = fg.dc("TG9hZCBMaXN0Li4u");
        ofd.Filter = fg.dc("Q29tbW9uIExpc3QgZmlsZXMgKC5iaW4pfCouYmlufEFsbCBGaWxlcyAoKi4qKXwqLio=");

        if (ofd.ShowDialog() == DialogResult.OK)
        {
            object[] objs;
            using (Stream stream = File.Open(ofd.FileName, FileMode.Open))
            {
                BinaryFormatter bformatter = new BinaryFormatter();
                bformatter.Binder = new OwnTypesBinder();
                objs = (object[])bformatter.Deserialize(stream);
            }
            return objs;
        }

        return null;
    }

    /// <summary>
    /// To save a list of files.
    /// </summary>
    public static void SaveSnapshot(object[] paths)
    {
        SaveFileDialog sfd = new SaveFileDialog();
        sfd.Filter = fg.dc("QmluYXJ5IGZpbGVzICguYmluKXwqLmJpbnxBbGwgRmlsZXMgKCouKil8Ki4q");
        sfd.Title = fg.dc("U2F2ZSBmaWx0ZXIgcHJlc2V0Li4u");

        if (sfd.ShowDialog() == DialogResult.OK)
        {
            Stream stream = File.Open(sfd.FileName, FileMode.Create);
            BinaryFormatter bformatter = new BinaryFormatter();
            bformatter.Serialize(stream, paths);
            stream.Close();
        }
    }

    /// <summary>
    /// To load a saved list of files.
    /// </summary>
    public static object[] LoadSnapshot()
    {
        OpenFileDialog ofd = new OpenFileDialog();
        ofd.Title = fg.dc("TG9hZCBzYXZlZCBmaWx0ZXIgcHJlc2V0Li4u");
        ofd.Filter = fg.dc("QmluYXJ5IGZpbGVzICguYmluKXwqLmJpbnxBbGwgRmlsZXMgKCouKil8Ki4q");

        if (ofd.ShowDialog() == DialogResult.OK)
        {
            object[] objs;
            using (Stream stream = File.Open(ofd.FileName, FileMode.Open))
            {
                BinaryFormatter bformatter = new BinaryFormatter();
                bformatter.Binder = new OwnTypesBinder();
                objs = (object[])bformatter.Deserialize(stream);
            }
            return objs;
        }

        return null;
    }

    /// <summary>
    /// To save the file list and the rule list to a .bin file.
    /// </summary>
    public static void SaveListViews(ListView fileListView, ListView ruleListView)
    {
        if (fileListView.Items.Count > 0 || ruleListView.Items.Count > 0)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = fg.dc("U2F2ZSBUYWcgSGFuZGxlclBhaXJzLi4u");
            sfd.Filter = fg.dc("QmluYXJ5IGZpbGVzICguYmluKXwqLmJpbnxBbGwgRmlsZXMgKCouKil8Ki4q");

            object[] files = new object[fileListView.Items.Count];
            object[] rules = new object[ruleListView.Items.Count];

            for (int i = 0; i < fileListView.Items.Count; i++)
            {
                files[i] = fileListView.Items[i].Tag;
            }

            for (int i = 0; i < ruleListView.Items.Count; i++)
            {
                rules[i] = ((ItemRecord)ruleListView.Items[i]).GetSettings();
            }

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                Stream stream = File.Open(sfd.FileName, FileMode.Create);
                BinaryFormatter bformatter = new BinaryFormatter();
                bformatter.Serialize(stream, new object[] { files, rules });
                stream.Close();
            }
        }
        else
        {
            AppHelpers.ShowInfo(fg.dc("Tm8gdGFnIGhhbmRsZXJzIHRvIHNhdmUh"));
        }
    }

    /// <summary>
    /// To load the file list and the rule list that were saved to a .bin file.
    /// </summary>
    public static void LoadListViews(ListView fileListView, ListView ruleListView)
    {
        OpenFileDialog ofd = new OpenFileDialog();
        ofd.Title = fg.dc("TG9hZCBUYWcgSGFuZGxlclBhaXJzLi4u");
        ofd.Filter = fg.dc("QmluYXJ5IGZpbGVzICguYmluKXwqLmJpbnxBbGwgRmlsZXMgKCouKil8Ki4q");

        if (ofd.ShowDialog() == DialogResult.OK)
        {
            object[] objs;
            using (Stream stream = File.Open(ofd.FileName, FileMode.Open))
            {
                BinaryFormatter bformatter = new BinaryFormatter();
                bformatter.Binder = new OwnTypesBinder();
                objs = (object[])bformatter.Deserialize(stream);
            }

            fileListView.Items.Clear();
            ruleListView.Items.Clear();

            AppHelpers.AddDroppedFiles((object[])objs[0], fileListView);

            foreach (object obj in ((object[])objs[1]))
            {
                RuleItemBuilder.AddRuleItem(obj, ruleListView);
            }
        }
    }

    /// <summary>
    /// Lets a loaded file make only the program's own types; the lists, strings and numbers that
    /// they hold need no binding. Any other type throws, as a damaged file does.
    /// </summary>
    private sealed class OwnTypesBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = typeof(StateFiles).Assembly.GetType(typeName);
            if (type == null)
            {
                throw new SerializationException(typeName);
            }
            return type;
        }
    }
} // StateFiles klass
