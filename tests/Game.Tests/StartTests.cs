/*
 * Checks the state the shared program reaches at start: the debug panel is shown, Network.lua is
 * present under the data path, and Lua's Network has started.
 */
using System.IO;
using LuaFramework;
using Xunit;

[Collection("Program")]
public class StartTests
{
    readonly ProgramFixture program;

    public StartTests(ProgramFixture program)
    {
        this.program = program;
    }

    [Fact]
    public void DebugPanelClickUpdatesAndStartsLua()
    {
        Assert.True(program.DebugPanelShown);
        Assert.True(File.Exists(Util.DataPath + "lua/Network.lua"));
        Assert.Equal(true, program.Run("return Network.started")[0]);
    }
}
