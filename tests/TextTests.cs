/*
 * Checks localization and the text table. For each language, a separate host process is started
 * with LANG set, and its Menu title, text and logo are read from its output. Further tests read a
 * table file written on the spot, and time the Game1 hint arrows.
 */
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>Localization, the text table through CSVReader, and the arrows' hint time.</summary>
public class TextTests {
    /// <summary>Starts the host under a language and shows the Menu's title and logo.</summary>
    [Theory]
    [InlineData("en_US.UTF-8", "on", "off", "Spa Day", "(1, 1)")]
    [InlineData("ru_RU.UTF-8", "off", "on", "День спа", "(1, 1)")]
    [InlineData("pt_BR.UTF-8", "on", "off", "Dia de spa", "(0.8, 0.8)")]
    [InlineData("ja_JP.UTF-8", "on", "off", "Spa Day", "(1, 1)")]
    public void MenuTitleFollowsTheSystemLanguage(string lang, string title, string logo, string text, string scale) {
        // The language comes from the process culture, which .NET derives from LANG at startup, so
        // each case needs a fresh process. pt_BR is not neutral, so its parent pt gives
        // Portuguese; Japanese is not in SystemLanguage, so ja_JP gives Unknown and the English
        // text.
        ProcessStartInfo start = new ProcessStartInfo("dotnet", typeof(Host).Assembly.Location) {
            RedirectStandardInput = true, RedirectStandardOutput = true,
        };
        start.Environment["LANG"] = lang;
        // LC_ALL would override LANG, so it is removed.
        start.Environment.Remove("LC_ALL");
        using (Process host = Process.Start(start)) {
            host.StandardInput.Write("show Title\nshow Logo\n");
            // Closing stdin lets the host stop after the two commands. Reading all output before
            // WaitForExit keeps a full pipe from blocking both processes.
            host.StandardInput.Close();
            string log = host.StandardOutput.ReadToEnd();
            host.WaitForExit();
            Assert.Contains("Title: active, at (0, 4, 0), scale " + scale + ", renderer " + title, log);
            Assert.Contains("text \"" + text + "\"", log);
            Assert.Contains("Logo: active, at (0, 4, 0), scale (1, 1), renderer " + logo, log);
        }
    }

    [Fact]
    public void TextTableCutsLineEndsAndDecodesNewlines() {
        string file = Path.Combine(System.AppContext.BaseDirectory, "Resources", "TableTest.txt");
        // Uses CRLF line ends and a literal backslash-n; the asserts show the \r is cut and \n
        // decoded.
        File.WriteAllText(file, "key\tEnglish\r\ntwo\tfirst\\nsecond\r\n");
        try {
            CSVReader table = new CSVReader("TableTest");
            Assert.Equal("English", table.data[0][1]);
            Assert.Equal("first\nsecond", table.data[1][1]);
        } finally {
            File.Delete(file);
        }
        // Once the file is deleted the table has null data, and an unknown key is returned as its
        // own text.
        Assert.Null(new CSVReader("TableTest").data);
        Assert.Equal("no such key", Localization.getText("no such key"));
    }

    [Fact]
    public void Game1ArrowsShowForThreeSecondsAfterLoad() {
        // Time spent before the load (wait 160) would have ended the hints early if their clock
        // did not start at the load; the arrows are still shown after 140 more and gone after 15
        // beyond that.
        Run("wait 160", "load Game1", "wait 140");
        Assert.True(Shown("arrow1") && Shown("arrow2"));
        Run("wait 15");
        Assert.False(Shown("arrow1") || Shown("arrow2"));
    }
}
