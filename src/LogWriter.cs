/*
 * Writes one text log per instance into a Logs folder under the startup path. The constructor
 * creates the folder if it is missing, opens a new file named from the current time and writes a
 * header. Callers then add entries and finish with WriteFooterAndClose, which writes a footer and
 * closes the stream. Any write after that fails.
 */
using System;
using System.IO;
using System.Windows.Forms;

public sealed class LogWriter
{
    private StreamWriter m_sw;
    private String       m_LogFile;

    public LogWriter() 
    {
        if( !Directory.Exists( Application.StartupPath + "\\" + "Logs" ) ) {
            Directory.CreateDirectory( Application.StartupPath + "\\" + "Logs" );
        }
        // The culture's date-time string has its slashes, colons and spaces turned into dashes to
        // form the file name. Two writers started in the same second get the same name, and
        // StreamWriter overwrites an existing file.
        m_LogFile = Application.StartupPath + "\\Logs\\" + DateTime.Now.ToString().Replace( "/", "-" ).Replace( ":", "-" ).Replace( " ", "-" ) + ".txt";
        m_sw      = new StreamWriter( m_LogFile );
        m_sw.WriteLine( "======================== LOG FILE ========================" );
        m_sw.WriteLine( "= Started = " + DateTime.Now + " =" );
        m_sw.WriteLine( "==========================================================" );
    }
    public String  LogPath {
        get { return m_LogFile; }
    }
    public void Write(String text) {
        m_sw.Write( text );
    }
    public void WriteLine(String text) {
        m_sw.WriteLine( text );
    }
    /// <summary>
    /// StreamWriter buffers its output, so without this call entries may never reach the file.
    /// </summary>
    public void WriteFooterAndClose() {
        m_sw.WriteLine( "==========================================================" );
        m_sw.WriteLine( "Undo information are in directory " + Application.StartupPath + "\\" + "Logs" );
        m_sw.Close();
    }
    /// <summary>
    /// The three entry methods write the same block and differ only in the label placed before
    /// text.
    /// </summary>
    public void WriteInfo( String path, String text ) {
        m_sw.WriteLine( "-----Item--------------------------\r\nPath: " + path + "\r\nNew name: " + text + "\r\n------------------------------------\r\n" );
    }
    public void WriteWarning( String path, String text ) {
        m_sw.WriteLine( "-----Item--------------------------\r\nPath: " + path + "\r\nOld name: " + text + "\r\n------------------------------------\r\n" );
    }
    public void WriteError( String path, String text ) {
        m_sw.WriteLine( "-----Item--------------------------\r\nPath: " + path + "\r\nRenamed: " + text + "\r\n------------------------------------\r\n" );
    }
}
