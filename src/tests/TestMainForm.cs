/*
 * Runs the main form end to end against a local web server that serves a two-item RSS feed, checks
 * that the grid lists both titles in feed order, and checks that selecting the second row plays
 * that item's enclosure URL.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using NUnit.Framework;

namespace TDPC.Tests
{
    [TestFixture]
    public class TestMainForm
    {
        // test scenario: type a feed's address, press ">", pick the second item and play it
        [Test]
        public void RetrieveFeedAndPlaySelectedItem()
        {
            WebServer server = new WebServer("http://localhost:8087/");
            // The feed's bytes are produced by a delegate, so each request for podcast.xml gets
            // them freshly encoded as UTF-8, matching the XML declaration.
            server.AddResource("podcast.xml", delegate() { return Encoding.UTF8.GetBytes(
                @"<?xml version='1.0' encoding='utf-8'?>
                <rss version='2.0'>
                    <channel>
                    <item>
                        <title>Item 1</title>
                        <enclosure url='http://localhost:8087/item1.mp3' type='audio/mpeg'/>
                    </item>
                    <item>
                        <title>Item 2</title>
                        <enclosure url='http://localhost:8087/item2.mp3' type='audio/mpeg'/>
                    </item>
                    </channel>
                </rss>"); });
            server.Start();

            MainForm form = new MainForm();
            form.Show();
            Control view = form.Controls["TheSubscriptionView"];
            DataGridView grid = (DataGridView)view.Controls["ItemsGridView"];

            view.Controls["SourceTextBox"].Text = "http://localhost:8087/podcast.xml";
            ((Button)view.Controls["GoButton"]).PerformClick();
            // The server is stopped before the grid is read, so the test only passes if the feed
            // is fetched and the rows are filled while the click is being handled.
            server.Stop();

            Assert.AreEqual(2, grid.Rows.Count, "wrong number of rows");
            Assert.AreEqual("Item 1", grid.Rows[0].Cells["Title"].Value);
            Assert.AreEqual("Item 2", grid.Rows[1].Cells["Title"].Value);

            // the player stand-in writes what it plays on standard output
            TextWriter stdout = Console.Out;
            StringWriter played = new StringWriter();
            // Output goes to the buffer only while the current cell is changed. The test relies on
            // that selection change alone to start playback, with no separate play button.
            Console.SetOut(played);
            grid.CurrentCell = grid.Rows[1].Cells[0];
            // Standard output is restored before the form closes, so anything printed while
            // closing stays out of the captured text.
            Console.SetOut(stdout);
            form.Close();

            StringAssert.Contains("Playing http://localhost:8087/item2.mp3", played.ToString());
        }
    }
}
