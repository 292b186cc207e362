/*
 * Runs Program.Main with console output captured and checks the text. Given a data file and a
 * template, the output must hold the merge line with the expected query, end with "Activate Doc"
 * and name no exception. Given one argument, it must name an IndexOutOfRangeException.
 */
using System;
using System.IO;
using Xunit;

namespace WordStarter.Tests
{
	public class ProgramTests
	{
		static string Run(params string[] args)
		{
			var output = new StringWriter();
			Console.SetOut(output);
			Program.Main(args);
			return output.ToString();
		}

		[Fact]
		public void MergesDataIntoTemplateAndBringsResultToFront()
		{
			// GetTempFileName creates each empty file, so the File.Exists checks in Documents.Open
			// and MailMerge.OpenDataSource pass.
			string data = Path.GetTempFileName(), template = Path.GetTempFileName();
			string output = Run(data, template);
			Assert.Contains("Merged " + template + " with " + data + ": SELECT * FROM `Data$`", output);
			Assert.EndsWith("Activate Doc" + Environment.NewLine, output);
			Assert.DoesNotContain("Exception", output);
		}

		[Fact]
		public void OneArgumentPrintsTheException()
		{
			Assert.Contains("System.IndexOutOfRangeException", Run(Path.GetTempFileName()));
		}
	}
}
