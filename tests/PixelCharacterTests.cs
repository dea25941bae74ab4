/*
 * Checks the CSV-driven pixel character pipeline: a skeleton is parsed from its CSV, a costume is
 * parsed against that skeleton, and a character generated from both is walked and made to speak.
 * Load is the shared entry point, and it fails the test at once when a file cannot be read.
 * Costume parsing needs an already parsed skeleton, because the costume is checked against the
 * skeleton's pieces.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework;
using PixelCharacter;
using PixelCharacter.Costumes;
using SEngine;
using Xunit;

public class PixelCharacterTests
{
    /// <summary>
    /// Returns a reader only after Read reports success, so a missing or unreadable file fails here
    /// rather than as a confusing parse error later.
    /// </summary>
    static CSVFileReader Load(string file)
    {
        CSVFileReader reader = new CSVFileReader();
        Assert.True(reader.Read(file));
        return reader;
    }

    [Fact]
    public void SkeletonParsesWithParentsAndFrames()
    {
        // The Random is seeded so that any random choice made while parsing repeats on every run.
        SkeletonData skeleton = SkeletonCSVParser.ParseSkeletonData(Load("SkeletonCSV.csv"), new Random(1));

        Assert.Equal(new[] { "root", "legback", "legfront", "body", "head", "hat" }, skeleton.PieceNames);
        // The head's parent must equal the body's index, so parents are stored as indices into
        // PieceNames.
        Assert.Equal(skeleton.GetPieceIndex("body"), skeleton.Parents[skeleton.GetPieceIndex("head")]);
        Assert.Equal(5, skeleton.FrameCount);
        // frame 2 has no row for the legs, so they keep their standing offset
        Assert.Equal(new Vector2(-1, -4), skeleton.GetOffset(skeleton.GetPieceIndex("legback"), 2));
        // Frame 1 does have a row for the legs: the back leg sits one pixel further left, at -2 on
        // X, against its standing -1.
        Assert.Equal(new Vector2(-2, -4), skeleton.GetOffset(skeleton.GetPieceIndex("legback"), 1));
        // A range is asserted instead of equality, so small float error in the parsed frame time
        // does not fail the test.
        Assert.InRange(skeleton.FrameTime, 0.09f, 0.11f);
    }

    [Fact]
    public void MissingColumnIsRefused()
    {
        CSVFileReader reader = Load("SkeletonCSV.csv");
        // Changing the header cell in row 0 leaves no FrameTime column to find, and the parser
        // must throw with that column's name in the message.
        reader.Rows[0][reader.GetColumnIndexFromName("FrameTime")] = "Speed";
        Exception e = Assert.Throws<InvalidDataException>(() => SkeletonCSVParser.ParseSkeletonData(reader, new Random(1)));
        Assert.Contains("FrameTime", e.Message);

        // A fresh skeleton is parsed from an unaltered reader, because the earlier reader's header
        // was changed.
        SkeletonData skeleton = SkeletonCSVParser.ParseSkeletonData(Load("SkeletonCSV.csv"), new Random(1));
        reader = Load("CostumeCSV.csv");
        // An emptied OriginY header cell must be refused the same way by the costume parser.
        reader.Rows[0][reader.GetColumnIndexFromName("OriginY")] = "";
        Assert.Throws<InvalidDataException>(() => CostumeCSVParser.ParseCSVData(reader, skeleton));
    }

    [Fact]
    public void CostumeParsesAndMustFitItsSkeleton()
    {
        SkeletonData skeleton = SkeletonCSVParser.ParseSkeletonData(Load("SkeletonCSV.csv"), new Random(1));
        CostumeData costume = CostumeCSVParser.ParseCSVData(Load("CostumeCSV.csv"), skeleton);
        // Looks and Origins are both keyed by piece name and then indexed by look, so the head has
        // two looks and look 0 has origin (3, 5).
        Assert.Equal(2, costume.Looks["head"].Count);
        Assert.Equal(new Vector2(3, 5), costume.Origins["head"][0]);

        // the creep villagers carry a weapon that the plain skeleton has no piece for
        Assert.Throws<InvalidDataException>(() => CostumeCSVParser.ParseCSVData(Load("CreepVillagerCostumeCSV.csv"), skeleton));
    }

    [Fact]
    public void GeneratedCharacterWalksAnimatedAndStandsStill()
    {
        Random rnd = new Random(2);
        SkeletonData skeleton = SkeletonCSVParser.ParseSkeletonData(Load("SkeletonCSV.csv"), rnd);
        CostumeData costume = CostumeCSVParser.ParseCSVData(Load("CostumeCSV.csv"), skeleton);
        // The same seeded Random is shared by parsing and generation; "root" is a piece name the
        // skeleton has, while "tail" below is not and must throw ArgumentException.
        Character c = CharacterGenerator.GetFullRandomCharacter(rnd, costume, skeleton, "root", 3f, true);

        // feet to the top of the hat, 17 pixels, one more for the bob of the walk
        Assert.Equal(18 * 3f, c.GetHeightOfCharacter());
        Assert.Equal(5, c.GetMaxFrames());

        // The target is two walk speeds away along X, and the loop allows at most 40 updates of
        // 0.1 s while recording whether any frame other than 0 was shown.
        c.TargetLocation = new Vector2(c.WalkSpeed * 2f, 0);
        bool stepped = false;
        for (int i = 0; i < 40 && c.vLocation != c.TargetLocation; i++)
        {
            c.UpdateCharacter(0.1f);
            stepped |= c.Frame != 0;
        }
        Assert.True(stepped);
        Assert.Equal(c.TargetLocation, c.vLocation);
        // One more update after arriving must put the animation back on frame 0.
        c.UpdateCharacter(0.1f);
        Assert.Equal(0, c.Frame);

        Assert.Throws<ArgumentException>(() => CharacterGenerator.GetFullRandomCharacter(rnd, costume, skeleton, "tail", 3f, true));
    }

    [Fact]
    public void CharacterSpeaksUntilTheTextIsOutThenClosesTheBox()
    {
        Character c = new Character(new Rectangle(0, 0, 10, 10), new Random(3), 2f, 100f);
        c.SayThis(new SpringFont(), PixelCharacter.Speech.SpeechDirection.UP, 2f, "HELLO THERE", "XXXXXXXX");
        Assert.True(c.IsSpeaking);
        Assert.False(c.personalTextBox.textbox.paragraph.ParagraphIsComplete);

        // Each 0.1 s update reveals more of the paragraph, with a limit of 100 updates before the
        // completion assert.
        for (int i = 0; i < 100 && !c.personalTextBox.textbox.paragraph.ParagraphIsComplete; i++)
        {
            c.UpdateCharacter(0.1f);
        }
        Assert.True(c.personalTextBox.textbox.paragraph.ParagraphIsComplete);

        // Closing shrinks the box over the following updates; ten 0.1 s updates must clear
        // IsSpeaking and bring VerticalScale to exactly 0.
        c.StopTalkingAndCloseTextBox();
        for (int i = 0; i < 10; i++)
        {
            c.UpdateCharacter(0.1f);
        }
        Assert.False(c.IsSpeaking);
        Assert.Equal(0f, c.personalTextBox.textbox.VerticalScale);
    }
}
