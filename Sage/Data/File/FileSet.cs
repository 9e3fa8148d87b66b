/*
 * Keeps nodes in the order they are added, without checking for duplicates, and filters them with
 * Match tests. VolumeCount and HasRelativeVolume look at the path roots of the nodes.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Sage.Data.File
{
	/// <summary>
	/// An ordered set of file system nodes.
	/// </summary>
	public class FileSet : IEnumerable<IFileSystemNode>
	{
		private List<IFileSystemNode> nodes = new List<IFileSystemNode>();

		public int Count
		{
			get { return nodes.Count; }
		}

		public IFileSystemNode this[ int index ]
		{
			get { return nodes[ index ]; }
		}

		public void Clear()
		{
			nodes.Clear();
		}

		public void Add( IFileSystemNode node )
		{
			nodes.Add( node );
		}

		public void AddRange( IEnumerable<IFileSystemNode> range )
		{
			nodes.AddRange( range );
		}

		// the nodes that meet every test
		public IFileSystemNode[] Match( params Sage.Data.File.Match[] matches )
		{
			// A node is kept only if every test passes. With no tests, every node is kept, in
			// order.
			return nodes.FindAll( delegate( IFileSystemNode node )
			{
				foreach ( Sage.Data.File.Match match in matches )
				{
					if ( ! match.IsMatch( node ) )
					{
						return false;
					}
				}
				return true;
			} ).ToArray();
		}

		// the number of distinct volumes, all relative paths counting as one
		public int VolumeCount
		{
			get
			{
				List<string> roots = new List<string>();
				foreach ( IFileSystemNode node in nodes )
				{
					// Roots are upper-cased so that C:\ and c:\ count once. A relative path has an
					// empty root, so all relative paths share one entry; C:\a, c:\b and x\y give
					// 2.
					string root = Path.GetPathRoot( node.Path ).ToUpperInvariant();
					if ( ! roots.Contains( root ) )
					{
						roots.Add( root );
					}
				}
				return roots.Count;
			}
		}

		public bool HasRelativeVolume
		{
			get { return nodes.Exists( delegate( IFileSystemNode node ) { return ! Path.IsPathRooted( node.Path ); } ); }
		}

		public IEnumerator<IFileSystemNode> GetEnumerator()
		{
			return nodes.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return nodes.GetEnumerator();
		}
	}
}
