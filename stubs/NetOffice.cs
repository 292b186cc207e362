// Stand-in for NetOffice and Word, which can't be had here: it keeps the open documents, merging nothing.
using System;
using System.Collections.Generic;
using System.IO;
using NetOffice.WordApi.Enums;

namespace NetOffice.WordApi.Enums
{
	public enum WdMailMergeMainDocType { wdCatalog }
	public enum WdOpenFormat { wdOpenFormatAuto }
	public enum WdMailMergeDestination { wdSendToNewDocument }
	public enum WdWindowState { wdWindowStateMinimize, wdWindowStateMaximize }
}

namespace NetOffice.WordApi
{
	public class Application
	{
		public bool Visible { get; set; }
		public Documents Documents { get; } = new Documents();
		public Document ActiveDocument => Documents.Active;
		/// <summary>
		/// This does nothing here, whereas Word activates its application window.
		/// </summary>
		public void Activate() { }
	}

	public class Documents
	{
		readonly List<Document> open = new List<Document>();
		internal Document Active => open[open.Count - 1];

		public Document Open(string fileName, object confirmConversions, object readOnly, object addToRecentFiles)
		{
			if (!File.Exists(fileName)) throw new FileNotFoundException("Word cannot find the file.", fileName);
			return Add(new Document(this, fileName));
		}

		internal Document Add(Document document)
		{
			open.Remove(document);
			open.Add(document);
			return document;
		}

		internal void Remove(Document document) => open.Remove(document);
	}

	public class Document
	{
		internal readonly Documents Documents;
		internal readonly string Name;

		internal Document(Documents documents, string name)
		{
			Documents = documents;
			Name = name;
			MailMerge = new MailMerge(this);
		}

		public MailMerge MailMerge { get; }
		public bool Saved { get; set; }
		public Window ActiveWindow { get; } = new Window();
		public void Select() { }
		public void Close(object saveChanges) => Documents.Remove(this);
		public void Activate() => Documents.Add(this);
	}

	public class MailMerge
	{
		readonly Document template;
		string dataSource, sqlStatement;

		internal MailMerge(Document template) => this.template = template;

		public WdMailMergeMainDocType MainDocumentType { get; set; }
		public WdMailMergeDestination Destination { get; set; }

		public void OpenDataSource(string name, object format, object confirmConversions, object readOnly,
			object linkToSource, object addToRecentFiles, object passwordDocument, object passwordTemplate,
			object revert, object writePasswordDocument, object writePasswordTemplate, object connection, object sqlStatement)
		{
			if (!File.Exists(name)) throw new FileNotFoundException("Word cannot find the file.", name);
			dataSource = name;
			this.sqlStatement = (string)sqlStatement;
		}

		public void Execute(object pause)
		{
			template.Documents.Add(new Document(template.Documents, "Catalog1"));
			Console.WriteLine("Merged {0} with {1}: {2}", template.Name, dataSource, sqlStatement);
		}
	}

	public class Window
	{
		public WdWindowState WindowState { get; set; }
	}
}
