/*
 * Runs a Word catalog mail merge from the command line, taking the data source as the first
 * argument and the main document as the second. Word opens hidden, and the main document is merged
 * into a new document and then closed unsaved. Word is then shown with the merge result active.
 * Any failure, including missing arguments, prints the exception chain.
 */
using System;
using System.Reflection;
using NetOffice;
using NetOffice.WordApi;
using NetOffice.WordApi.Enums;

namespace WordStarter
{
	class Program
	{
		public static void Main(string[] args)
		{
			try
			{
				string dataDoc = args[0];
                string wordDoc = args[1];
                Console.WriteLine("WordStarter\nDaten: {0}\n Dokument: {1}'", dataDoc, wordDoc);

                Application openApp = new Application();
                openApp.Visible = false;
				
                Console.WriteLine("OpenDocument");
                // The arguments turn off conversion prompts, open the file read-only and keep it
                // off the recent-files list.
                Document doc = openApp.Documents.Open(wordDoc, false, true, false);
                doc.Select();

                doc.MailMerge.MainDocumentType = WdMailMergeMainDocType.wdCatalog;
                Console.WriteLine("OpenDatasource");
                // The query reads every row of the worksheet named Data.
                doc.MailMerge.OpenDataSource(dataDoc, WdOpenFormat.wdOpenFormatAuto,
                    false, true, false, false, Missing.Value, Missing.Value, false, Missing.Value, Missing.Value, "Data", "SELECT * FROM `Data$`");
                doc.MailMerge.Destination = WdMailMergeDestination.wdSendToNewDocument;

                Console.WriteLine("Execute Mailmerge");
                doc.MailMerge.Execute(false);
                Console.WriteLine("Close Document");
                doc.Saved = true;
                // After this close, the merge output is the active document used below.
                doc.Close(false);

                openApp.Visible = true;
				openApp.Activate();

                Console.WriteLine("Activate Doc");
                openApp.ActiveDocument.Saved = true;
                openApp.ActiveDocument.Activate();
			    openApp.ActiveDocument.ActiveWindow.WindowState = WdWindowState.wdWindowStateMinimize;
                openApp.ActiveDocument.ActiveWindow.WindowState = WdWindowState.wdWindowStateMaximize;
            }
            catch (Exception e)
			{ 
				// Walking the inner exceptions shows each wrapped cause.
				for (Exception t = e; t != null; t = t.InnerException)
				{
					Console.WriteLine("{0}\n{1}", t.ToString(), t.StackTrace);
				}
			}
        }
	}
}
