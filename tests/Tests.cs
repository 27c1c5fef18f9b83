/*
 * Two xUnit tests drive the game through the stubs: one raises log messages and steps frames to
 * check the error pop-up's text, lifetime and printed report; the other checks that loads of one
 * texture name share a texture until every proxy unloads.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class Tests
{
    [Fact]
    public void ErrorShowsPopUpForFourSecondsAndIsReported()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader(""));
        // Empty input ends Main's loop, so only the first frame runs, starting Driver and its
        // components.
        Player.Main();
        Transform root = Driver.Instance.UIRoot.transform;
        Application.callbacks("careful", "", LogType.Warning);
        Assert.Null(root.Find("DebugPopItem"));
        Debug.LogError("first");
        Debug.LogError("boom");
        Assert.StartsWith("Error:boom\n", root.Find("DebugPopItem").Find("Label").GetComponent<UILabel>().text);
        Assert.DoesNotContain("careful", output.ToString());
        Assert.Contains($" {Driver.VERSION} bugly_test Error: boom", output.ToString());
        // Four one-second frames keep the pop-up; the following 0.1 s frame, 4.1 s in total,
        // removes it.
        for (int i = 0; i < 4; i++) MonoBehaviour.RunFrame(1);
        Assert.NotNull(root.Find("DebugPopItem"));
        MonoBehaviour.RunFrame(0.1f);
        Assert.Null(root.Find("DebugPopItem"));
    }

    [Fact]
    public void TextureIsReadOnceAndSharedByName()
    {
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        Directory.CreateDirectory("vercache/common");
        File.WriteAllBytes("vercache/common/logo.png", [1]);
        TexturePro.ITexure2DProxy first = null, second = null;
        TexturePro.Instance.LoadTexture("logo", proxy => first = proxy);
        TexturePro.Instance.LoadTexture("logo", proxy => second = proxy);
        Assert.Same(first.tex, second.tex);
        Assert.Equal("logo", first.tex.name);
        var shared = second.tex;
        first.UnLoad();
        TexturePro.Instance.LoadTexture("logo", proxy => first = proxy);
        Assert.Same(shared, first.tex);
        first.UnLoad();
        // Once both remaining proxies are unloaded, the next load must read a new texture.
        second.UnLoad();
        TexturePro.Instance.LoadTexture("logo", proxy => first = proxy);
        Assert.NotSame(shared, first.tex);
    }
}
