/*
 * Checks that DataAnalyze_SDCard splits card or serial lines into seven comma-separated fields,
 * and that it converts multi-line fields between pipe-separated and line-broken form. Also checks
 * that GetLangString returns the text for a known key and the key itself for an unknown one.
 */
using System.IO;
using EVDARIA.Meterbox.LanguageLibs;
using EVDARIA.Meterbox.Protocal.MeterboxMIT.dt6650;
using Meterbox.Devices.USBIOController;
using Xunit;

public class CardAndLanguageTests
{
    readonly DataAnalyze_SDCard da = new DataAnalyze_SDCard();

    [Fact]
    public void CardFileLinesSplitIntoSevenFields()
    {
        string path = Path.GetTempFileName();
        File.WriteAllLines(path, new[] {
            "001,V1,DCV|Auto,Range 20V,12.34 V,PASS,2024-05-01 10:00:00",
            "002,R1,Ohm,Range 2kΩ,1.5 kΩ,FAIL,2024-05-01 10:00:05" });
        // Reading through UsbDevice.readRemovableText means the test covers file reading as well
        // as splitting.
        string[] lines = new UsbDevice().readRemovableText(path);
        File.Delete(path);

        Assert.Equal(new[] { "001", "V1", "DCV|Auto", "Range 20V", "12.34 V", "PASS", "2024-05-01 10:00:00" },
            da.ayDataFromLine(lines[0]));
        // This line carries the non-ASCII Ω, so the check shows it survives reading and splitting.
        Assert.Equal("1.5 kΩ", da.ayDataFromLine(lines[1])[4]);
    }

    [Fact]
    public void LineThatIsNoRecordDoesNotGiveSeven()
    {
        Assert.NotEqual(7, da.ayDataFromLine("").Count);
        Assert.NotEqual(7, da.ayDataFromLine("DT6650,MEMORY,2024-05-01").Count);
    }

    [Fact]
    public void SerialLineEndIsNotPartOfTheTime()
    {
        // The trailing CR LF must be trimmed from the last field.
        Assert.Equal("2024-05-01 10:00:00", da.ayDataFromLine("1,a,b,c,d,e,2024-05-01 10:00:00\r\n")[6]);
    }

    [Fact]
    public void MultiLineFieldTurnsBackAndForth()
    {
        Assert.Equal("DCV\r\nAuto\r\n20V", da.ayDataCharToLines("DCV|Auto|20V"));
        // Both CR LF and a bare LF turn back into a pipe.
        Assert.Equal("DCV|Auto|20V", da.ayDataCharFromReturn("DCV\r\nAuto\n20V"));
        Assert.Null(da.ayDataCharFromReturn(null));
    }

    [Fact]
    public void LangStringGivesTextOrTheKey()
    {
        Assert.Equal("Data Name", GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Data_Name));
        Assert.Contains("{0}", GetLangString.thisLangString(ResStringsNameForDT6650_Custom.string_save_successfully_num_format));
        Assert.Equal("no_such_key", GetLangString.thisLangString("no_such_key"));
    }
}
