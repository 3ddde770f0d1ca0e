/*
 * Checks the pronunciation and sound helpers. PlayWord_Mp3 is pointed at a local HttpListener
 * through its PlaySound_WordHttp field, and the test expects one fetch of Lab_WordHelp's word,
 * cached under WordDictionary. Other tests use AudioPlay and AudioModel directly: a nonexistent
 * file throws, Dispose frees the alias for reuse, and Clone yields an equal but separate model.
 * The last test checks that a looked-up page is stored and counted in WebFramesCount.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using AudioPlayWindows;
using Xunit;

public class PronunciationTests
{
    [Fact]
    public void PlayWord_FetchesTheSoundOnceAndPlaysIt()
    {
        List<string> requests = new List<string>();
        // A random port from 20000 to 39999 (Next excludes its upper bound) makes a clash with
        // another listener less likely. The prefix must end in '/' for HttpListener to accept it.
        int port = new Random().Next(20000, 40000);
        using (HttpListener server = new HttpListener())
        using (TestApp app = new TestApp())
        {
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            // Answer re-arms the listener after every request, so the server keeps serving until
            // it is disposed.
            server.BeginGetContext(Answer, new object[] { server, requests });
            // RibbonCheckBox sets CheckOnClick, so this click toggles the play-pronunciation check
            // mark.
            app.Click("RChB_PlayPronunciation");
            app.Set("PlaySound_WordHttp", "http://127.0.0.1:" + port + "/");
            app.Get<System.Windows.Forms.Label>("Lab_WordHelp").Text = "苹果";
            app.Call("PlayWord_Mp3");
            app.Call("PlayWord_Mp3");
            // Two calls but one request: the second call used the file the first one saved. RawUrl
            // is URL-decoded so the word compares as plain text.
            Assert.Equal(new[] { "/苹果" }, requests);
            // The cache file is named by the word alone, with no extension, and holds exactly the
            // bytes the server sent.
            Assert.Equal("RIFF", File.ReadAllText(Path.Combine(app.Folder, "WordDictionary", "苹果")));
            Assert.Empty(app.Messages);
        }
    }

    private static void Answer(IAsyncResult result)
    {
        // The callback is static, so AsyncState carries both the listener and the request list for
        // it to use.
        object[] state = (object[])result.AsyncState;
        HttpListenerContext context = ((HttpListener)state[0]).EndGetContext(result);
        ((List<string>)state[1]).Add(WebUtility.UrlDecode(context.Request.RawUrl));
        // The body is only the four ASCII bytes "RIFF", which the first test reads back from the
        // cache file.
        byte[] sound = Encoding.ASCII.GetBytes("RIFF");
        context.Response.OutputStream.Write(sound, 0, sound.Length);
        context.Response.Close();
        ((HttpListener)state[0]).BeginGetContext(Answer, state);
    }

    [Fact]
    public void AudioPlay_AnswersAMissingFileWithAnError()
    {
        // Play on a path that does not exist must throw InvalidOperationException.
        AudioPlay player = new AudioPlay(new AudioModel("/no/such/sound.mp3", "missing", null));
        Assert.Throws<InvalidOperationException>(() => player.Play());
    }

    [Fact]
    public void AudioPlay_DisposeClosesSoTheAliasCanBeOpenedAgain()
    {
        string file = Path.GetTempFileName();
        // Both rounds open the same alias "again", so the second Play depends on the first Dispose
        // having released it. An empty temp file is enough for the test.
        for (int i = 0; i < 2; i++)
        {
            AudioPlay player = new AudioPlay(new AudioModel(file, "again", null));
            player.Play();
            player.Dispose();
        }
        File.Delete(file);
    }

    [Fact]
    public void AudioModel_CloneGivesAnEqualModel()
    {
        string file = Path.GetTempFileName();
        AudioModel model = new AudioModel(file, "alias", null);
        AudioModel clone = (AudioModel)model.Clone();
        Assert.NotSame(model, clone);
        // FileName drops the directory and the temp file's extension, while PlayFile and ShortPath
        // both keep the full path.
        Assert.Equal(new[] { Path.GetFileNameWithoutExtension(file), file, file, "alias" }, new[] { clone.FileName, clone.PlayFile, clone.ShortPath, clone.AliasMovie });
        File.Delete(file);
    }

    [Fact]
    public void LookedUpPage_IsStoredWhereShowHelpLooksFirst()
    {
        using (TestApp app = new TestApp())
        {
            app.Get<System.Windows.Forms.Label>("Lab_WordHelp").Text = "apple";
            // The handler is invoked by reflection with null sender and args. It must write the
            // page for Lab_WordHelp's word to WordDictionary/apple and bring WebFramesCount to 1.
            app.Call("webBrow_GetHtml_DocumentCompleted", null, null);
            Assert.True(File.Exists(Path.Combine(app.Folder, "WordDictionary", "apple")));
            Assert.Equal(1, app.Get<int>("WebFramesCount"));
        }
    }
}
