/*
 * These tests drive the engine layer directly, without the game run. They cover a keyed save
 * format written by Writer and read by Reader, world-to-screen translation, two lerp helpers, a
 * number holder that survives a save round trip, and CSV and localization files written under the
 * app's Content folder. The last test draws a nine-slice panel into a render target. Several tests
 * change static engine state such as world origin, orientation, user language and screen
 * resolution; only the world-origin test puts back what it changed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using SEngine.Objects;
using Xunit;

/// <summary>
/// Without a Collection attribute, xUnit does not place this class in the shared game collection,
/// and no GameRun is injected.
/// </summary>
public class SEngineTests
{
    [Fact]
    public void SaveDataWrittenWithWriterIsReadBackWithReader()
    {
        // A fresh name on each run keeps one run's file from being read by another.
        string file = "sengine_test_" + Guid.NewGuid().ToString("N");
        Writer writer = new Writer(file, false);
        writer.WriteInt("hero", 42);
        writer.WriteString("hero", "Ragnar");
        writer.WriteBool("flags", true);
        writer.Close();

        Reader reader = new Reader(file, false);
        // The file is deleted before any read, and the reads below still succeed, so the Reader
        // holds the data once it is constructed.
        Reader.DeleteFile(file);
        int level = 0; string name = null; bool flag = false;
        reader.ReadInt("hero", ref level);
        reader.ReadString("hero", ref name);
        reader.ReadBool("flags", ref flag);
        ReadWriteData block = new ReadWriteData();
        reader.GetDataBlock("hero", ref block);

        Assert.Equal((42, "Ragnar", true), (level, name, flag));
        Assert.Empty(block.queueOfInts);
        // A key that was never written throws a plain Exception carrying NO_KEY_FOUND; it does not
        // leave the ref value as it was.
        Exception missing = Assert.Throws<Exception>(() => reader.ReadInt("never", ref level));
        Assert.Contains("NO_KEY_FOUND", missing.Message);
    }

    [Fact]
    public void AnObjectGivenNoDepthMovesWithTheWorld()
    {
        // The camera is saved and reset to origin zero and scale 1, and is restored at the end, so
        // other tests see the camera they had.
        Microsoft.Xna.Framework.Vector3 camera = Sengine.WorldOriginandScale;
        Sengine.WorldOriginandScale = new Microsoft.Xna.Framework.Vector3(0, 0, 1);
        GameObject sprite = new GameObject() { vLocation = new Microsoft.Xna.Framework.Vector2(100, 50) };
        Assert.Equal(RenderMath.TranslateWorldSpaceToScreenSpace(sprite.vLocation), RenderMath.TranslateWorldOffsetDistanceToScreenSpace(sprite));
        Sengine.WorldOriginandScale = camera;
    }

    [Fact]
    public void LerpReachesItsTargetAndHoldsIt()
    {
        LerpHandler_Float lerper = new LerpHandler_Float();
        lerper.SetLerp(true, 1024, 0, 3);
        bool arrived = false;
        // This allows at most 600 frames of 1/60 s, ten simulated seconds, and stops on the first
        // frame the update reports arrival.
        for (int frame = 0; frame < 600 && !arrived; frame++)
            arrived = lerper.UpdateLerpHandler(1 / 60f);

        Assert.True(arrived);
        // One more update after arrival still reports true and the value stays 0, so a finished
        // lerp holds rather than restarting.
        Assert.True(lerper.UpdateLerpHandler(1 / 60f));
        Assert.Equal(0, lerper.Value);
    }

    [Fact]
    public void NumberLerpCountsOnFromARestoredShownValueToItsTarget()
    {
        SEngine.Lerp.NumberLerp lerp = new SEngine.Lerp.NumberLerp();
        lerp.SetBasicNumberAndTarget(100, 0.5f);
        // The shown value is overwritten after the target is set, as a restored display would be;
        // counting must still end exactly on 100.
        lerp.CurrentTransitioningValue = 40.5f;
        for (int frame = 0; frame < 600 && !lerp.LerpComplete(); frame++)
            lerp.UpdateNumberLerp(1 / 60f);

        Assert.Equal(100f, lerp.CurrentTransitioningValue);
    }

    [Fact]
    public void ObfuscatedNumberGivesBackWhatWasSetAndSurvivesASave()
    {
        Random rnd = new Random(7);
        NumberObfiscatorV1 number = new NumberObfiscatorV1(rnd);
        number.SetNewValue(1500);
        Assert.True(number.AddOrRemoveValue(-200));

        // The writer is never closed; its data goes straight through PrepareAndGetDataToWrite into
        // Reader.FromString, so the round trip stays in memory.
        Writer writer = new Writer("null", false);
        number.SaveObfiscator(writer);
        Reader reader = new Reader();
        reader.FromString(writer.PrepareAndGetDataToWrite());
        NumberObfiscatorV1 loaded = new NumberObfiscatorV1(rnd);
        loaded.LoadObfiscatorValuesFromFile(rnd, reader);

        bool ok = false;
        Assert.Equal(1300, loaded.GetvallidateValue(ref ok));
        Assert.True(ok);
    }

    static void WriteContent(string path, string text)
    {
        string full = Path.Combine(AppContext.BaseDirectory, "Content", path);
        Directory.CreateDirectory(Path.GetDirectoryName(full));
        File.WriteAllText(full, text);
    }

    [Fact]
    public void CsvIsReadIntoRowsAndCells()
    {
        // The CSV mixes CRLF and LF line ends, has a quoted cell containing a comma, and doubles
        // quotes inside a quoted cell.
        WriteContent("TestData/table.csv", "Enum,English\r\n0,\"Hello, Viking\"\r\n1,\"Say \"\"Skal\"\"\"\n");
        CSVFileReader reader = new CSVFileReader();

        Assert.True(reader.Read("TestData\\table.csv"));
        List<string> ids, column;
        // The second argument is the first row taken: 0 keeps the header "Enum", and 1 skips it,
        // as the expected lists show.
        Assert.True(reader.GetColumn(reader.GetColumnIndexFromName("Enum"), 0, out ids));
        Assert.True(reader.GetColumn(reader.GetColumnIndexFromName("English"), 1, out column));
        Assert.Equal(new[] { "Enum", "0", "1" }, ids);
        Assert.Equal(new[] { "Hello, Viking", "Say \"Skal\"" }, column);
        Assert.False(reader.GetColumn(reader.GetColumnIndexFromName("French"), 1, out column));
        Assert.False(reader.Read("TestData/none.csv"));
    }

    [Fact]
    public void StringIdGivesItsTextInTheChosenLanguage()
    {
        WriteContent("TestLanguages/English/English.csv", "Enum,English\nOK,OK\nRAID,Raid\n");
        WriteContent("TestLanguages/French/French.csv", "Enum,French\nOK,D'accord\nRAID,\n");

        Assert.True(Localization.SetupLocalization("English", 2, (int)Language.Language_MAX, Enum.GetNames(typeof(Language)), "TestLanguages"));
        Assert.Equal("Raid", Localization.GetText(1));
        Localization.SetUserLanguage(Language.French);
        Assert.True(Localization.ReloadLocalization());
        Assert.Equal("D'accord", Localization.GetText(0));
        // RAID's French cell is empty, so the text falls back to the id "RAID" itself, not to the
        // English "Raid".
        Assert.Equal("RAID", Localization.GetText(1));
    }
    [Fact]
    public void NineSliceDrawsInLandscapeAfterPortraitAsBefore()
    {
        using Game game = new Game();
        new GraphicsDeviceManager(game);
        game.RunOneFrame();
        GraphicsDevice device = game.GraphicsDevice;
        SEngine.Game1.ScreenResolution = Sengine.ReferenceScreenRes;
        RenderMath.SetUpScreenRatio();
        Texture2D sheet = new Texture2D(device, 48, 48);
        sheet.SetData(Array.ConvertAll(new Color[48 * 48], c => Color.White));
        RenderTarget2D target = new RenderTarget2D(device, 256, 256);
        SpriteBatch batch = new SpriteBatch(device);
        GameObjectNineSlice panel = new GameObjectNineSlice(new Rectangle(0, 0, 48, 48), 16) { scale = 1 };
        // Each call sets the orientation, clears the 256×256 target to black, draws the panel at
        // the same place and size, and reads the pixels back.
        Func<bool, Color[]> draw = landscape =>
        {
            Orientation.IsLandscape = landscape;
            device.SetRenderTarget(target);
            device.Clear(Color.Black);
            batch.Begin();
            panel.DrawGameObjectNineSlice(batch, sheet, new Vector2(128, 128), new Vector2(200, 100));
            batch.End();
            device.SetRenderTarget(null);
            Color[] pixels = new Color[256 * 256];
            target.GetData(pixels);
            return pixels;
        };

        Color[] before = draw(true);
        draw(false);
        // Landscape, then portrait, then landscape again must match the first frame pixel for
        // pixel, so a portrait draw leaves nothing behind.
        Assert.Equal(before, draw(true));

        // With a centre size of 1, the side strips are taken from the edge cells, not from the red corners.
        Color[] cornersRed = new Color[48 * 48];
        // For pixel i, column i % 48 and row i / 48 give cell indices by dividing by 16. Pixel 20
        // lies in cell column 1 and is white, while pixel 0 lies in cell (0,0) and is red, so only
        // the four corner cells are red.
        for (int i = 0; i < cornersRed.Length; i++) cornersRed[i] = i % 48 / 16 == 1 || i / 48 / 16 == 1 ? Color.White : Color.Red;
        sheet.SetData(cornersRed);
        panel = new GameObjectNineSlice(new Rectangle(0, 0, 48, 48), 16, 1) { scale = 1 };
        Color[] sides = draw(true);
        // Both pixels sampled on row 128 must be white; a red result would mean the strip was
        // taken from a corner cell.
        Assert.Equal(Color.White, sides[128 * 256 + 36]);
        Assert.Equal(Color.White, sides[128 * 256 + 220]);
    }
}
