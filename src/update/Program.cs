/*
 * Waits five seconds, then moves the file named by the first argument to the path in the second,
 * replacing any existing destination, and exits with code 1 if there are not exactly two arguments
 * or the source is missing.
 */
using System.IO;
using System.Threading;

public class CommandLine
{
    public CommandLine() { }

    public static void Main(string[] args)
    {
        string src = "";
        string dest = "";

        // Entries are appended with no line breaks, so they run together in log.txt.
        File.AppendAllText(@System.Windows.Forms.Application.StartupPath + "\\log.txt", "before sleep");
        Thread.Sleep(5 * 1000); //Thread.Sleep takes milliseconds
        File.AppendAllText(@System.Windows.Forms.Application.StartupPath + "\\log.txt", "sleep 5s done");

        // Any argument count other than exactly two takes the exit branch.
        if (args.Length == 2)
        {
            src = args[0];
            dest = args[1];

            FileInfo fi = new FileInfo(src);
            FileInfo fi2 = new FileInfo(dest);

            File.AppendAllText(@System.Windows.Forms.Application.StartupPath + "\\log.txt", src);
            File.AppendAllText(@System.Windows.Forms.Application.StartupPath + "\\log.txt", dest);
            if (!fi.Exists)
            {
                // src不存在，退出
                System.Environment.Exit(1);
            }

            if (fi2.Exists)
            {
                // dest存在，覆盖，删除旧的
                File.AppendAllText(@System.Windows.Forms.Application.StartupPath + "\\log.txt", "before copy && delete");
                // File.Move throws when the destination exists, so the code overwrites by copying
                // and then deletes the source.
                File.Copy(src, dest, true);
                File.Delete(src);
                File.AppendAllText(@System.Windows.Forms.Application.StartupPath + "\\log.txt", "all done");
            }
            else
            {
                File.Move(src, dest);
                File.AppendAllText(@System.Windows.Forms.Application.StartupPath + "\\log.txt", "do move");
            }
        }
        else
        {
            // 参数数量不对，退出
            File.AppendAllText(@System.Windows.Forms.Application.StartupPath + "\\log.txt", "exit with code 1");
            // Uses the same exit code as a missing source, so callers cannot tell the two apart.
            System.Environment.Exit(1);
        }
    }
}
