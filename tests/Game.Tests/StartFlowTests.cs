/*
 * Runs the Host program as a separate process against a temporary data folder and an UpdateServer.
 * The tests check that streaming assets are extracted to persistent storage, Lua files are fetched
 * from the server, and Lua's Main runs. Content copies the built Lua scripts and replaces Main.lua
 * with one that prints "main ran". Host sets the two data paths, writes a one-entry files.txt, and
 * returns stdout and stderr together.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

/// <summary>The start command in host/ run as a process: extraction, hot update, then Lua's Main().</summary>
public class StartFlowTests
{
    readonly string root = TestEnv.NewFolder();

    string Content()
    {
        string lua = root + "/content/lua/";
        Directory.CreateDirectory(lua);
        foreach (string file in Directory.GetFiles(Path.Combine(TestEnv.Bin, "content/lua"))) File.Copy(file, lua + Path.GetFileName(file));
        File.WriteAllText(lua + "Main.lua", "require \"Network\"\nfunction Main() print(\"main ran\") end\n");
        return root + "/content";
    }

    string Host(int updatePort)
    {
        Dictionary<string, string> env = new Dictionary<string, string>
        {
            ["GAME_DATA_PATH"] = TestEnv.CopyAssets(TestEnv.NewFolder(), updatePort),
            ["GAME_PERSISTENT_DATA"] = root + "/persistent",
        };
        File.WriteAllText(env["GAME_DATA_PATH"] + "/StreamingAssets/files.txt", "packed.txt|0\n");
        File.WriteAllText(env["GAME_DATA_PATH"] + "/StreamingAssets/packed.txt", "packed");
        using Process host = TestEnv.Start("Host", "4", env);
        // Reading stderr asynchronously while stdout is read to the end keeps either pipe from
        // filling up and stalling the child.
        Task<string> errors = host.StandardError.ReadToEndAsync();
        string output = host.StandardOutput.ReadToEnd() + errors.Result;
        host.WaitForExit();
        return output;
    }

    [Fact]
    public void StartExtractsUpdatesAndEntersGame()
    {
        string content = Content(), game = root + "/persistent/game/";
        int port = TestEnv.FreePort();
        Process server = TestEnv.Start("UpdateServer", port + " \"" + content + "\"");
        try
        {
            string output = Host(port);
            Assert.Equal("packed", File.ReadAllText(game + "packed.txt"));
            Assert.Equal(File.ReadAllText(content + "/lua/Main.lua"), File.ReadAllText(game + "lua/Main.lua"));
            Assert.True(File.Exists(game + "lua/Network.lua"));
            // The first run extracts packed.txt, downloads the Lua files, prints the game path,
            // and does not print the nothing-to-update message.
            Assert.Contains(game + "\n", output);
            Assert.Contains("main ran", output);
            Assert.DoesNotContain("没有需要更新的文件", output);

            // A second run with unchanged content prints that message and still enters the game.
            output = Host(port);
            Assert.Contains("没有需要更新的文件", output);
            Assert.Contains("main ran", output);

            // Only the changed Network.lua is fetched again. Main.lua keeps its write time.
            var mainTime = File.GetLastWriteTimeUtc(game + "lua/Main.lua");
            File.AppendAllText(content + "/lua/Network.lua", "Network.changed = true\n");
            output = Host(port);
            Assert.Contains("Network.changed", File.ReadAllText(game + "lua/Network.lua"));
            Assert.Equal(mainTime, File.GetLastWriteTimeUtc(game + "lua/Main.lua"));
            Assert.Contains("main ran", output);
        }
        finally
        {
            server.Kill();
        }
    }

    [Fact]
    public void UpdateServerDownTriesFiveTimesThenEntersGame()
    {
        string game = root + "/persistent/game/";
        Directory.CreateDirectory(game);
        Directory.Move(Content() + "/lua", game + "lua");
        File.WriteAllText(game + "files.txt", "");
        // No server listens on this port, so the host is expected to make exactly five update
        // attempts and then run Main anyway.
        string output = Host(TestEnv.FreePort());
        Assert.Equal(5, Regex.Matches(output, "LoadUpdate---->>>").Count);
        Assert.Contains("main ran", output);
    }
}
