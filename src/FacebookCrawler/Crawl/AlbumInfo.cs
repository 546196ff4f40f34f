using System.Collections.Generic;

namespace FacebookCrawler.Crawl {

	/// <summary>
	/// An album as the crawler found it: its name and its photos in order.
	/// </summary>
	public class AlbumInfo {

		public string Name;

		public readonly List<PhotoInfo> Photos = new List<PhotoInfo>();
	}

	public class PhotoInfo {

		public string Source;

		public string Caption;
	}
}
