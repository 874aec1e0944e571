namespace Tests { public class Smoke { [Xunit.Fact] public void Runs() { Xunit.Assert.True(System.IO.File.Exists(TestData.Metafile)); } } }
