/*
 * Graph nodes and their link descriptors: each GNode holds a list of DNode links, and each DNode
 * resolves its target GNode by name from a shared Hashtable.
 */
using System.Collections;
using System.Collections.Generic;

namespace SollaTra.Drivers
{
	public class GNode                    //graph node
	{
		public GNode(string name)
		{
			Name = name;
			LD = new List<DNode>();
			Rank = -1;
		}
		public void SetRank(GNode parentNode)
		{
			// Rank is assigned only once, while still -1, so later calls keep it; a root gets 0, a
			// child parent's rank plus one.
			if (Rank == -1)
			{
				if (parentNode != null)
				{
					Rank = parentNode.Rank + 1;
				}
				else
				{
					Rank = 0;
				}
			}
		}
		public int GetRank()
		{
			return Rank;
		}
		public string	Name;
		public List<DNode>	LD;			//linked nodes
		public int		Rank;
		public string	Path = "";
		public int		MinDist;
		public bool		BFind;
	}

	public class DNode 						//node descriptor, linked to graph node
	{

		public DNode(string name, int dist, Hashtable ht)
		{
			Name = name;
			Distance = dist;
			CurrNode = ht[name] as GNode;

		}
		string	Name;
		public int		Distance;
		public GNode	CurrNode;
	}
}
