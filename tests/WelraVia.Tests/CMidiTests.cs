using Xunit;

namespace WelraVia.Tests
{
    /// <summary>
    /// CMidi through the winmm stand-in that the build puts beside the assemblies.
    /// </summary>
    public class CMidiTests
    {
        [Fact]
        public void Start_NeedsTheFile_AndAFreeAliasUntilStop()
        {
            string tune = Ui.TuneFile();
            CMidi midi = new CMidi(tune);

            Assert.False(new CMidi(tune + ".missing").CanStartMidi());
            Assert.True(midi.CanStartMidi());
            Assert.False(midi.CanStartMidi());
            midi.StopMidi();
            Assert.True(midi.CanStartMidi());
            midi.StopMidi();
        }
    }
}
