using System.Collections;
using System.Collections.Generic;
using SollaTra.Drivers;

namespace SollaTra.Systems.Function.Logic
{
	/// <summary>
	/// Shortest distances between the canister positions of the turntable. The positions 1..n
	/// form a ring: each is linked to its two neighbours at distance 1, since the table turns
	/// either way. Nodes are kept in Ht under the keys "1".."n".
	/// </summary>
	public class ShortestPathAlgorithm
	{
		private Hashtable ht;

		public ShortestPathAlgorithm()
		{
			ht = new Hashtable();
		}

		/// <summary>
		/// Builds the ring of Count positions. All nodes are created first, since a DNode looks
		/// up its node in Ht when it is made.
		/// </summary>
		public void InitNodes(int Count)
		{
			ht.Clear();
			for (int i = 1; i <= Count; i++)
			{
				ht.Add(i.ToString(), new GNode(i.ToString()));
			}
			if (Count < 2)
			{
				return;
			}
			for (int i = 1; i <= Count; i++)
			{
				GNode node = (GNode)ht[i.ToString()];
				int next = i % Count + 1;
				int prev = (i + Count - 2) % Count + 1;
				node.LD.Add(new DNode(next.ToString(), 1, ht));
				// With two positions both neighbours are the same node, linked once.
				if (prev != next)
				{
					node.LD.Add(new DNode(prev.ToString(), 1, ht));
				}
			}
		}

		/// <summary>
		/// Ranks every node by its number of links from the given start nodes (breadth first);
		/// the start nodes get rank 0. A node keeps the first rank it is given.
		/// </summary>
		public void InitRank(List<GNode> StartNodes)
		{
			List<GNode> level = new List<GNode>();
			foreach (GNode node in StartNodes)
			{
				node.SetRank(null);
				level.Add(node);
			}
			while (level.Count > 0)
			{
				List<GNode> nextLevel = new List<GNode>();
				foreach (GNode node in level)
				{
					foreach (DNode link in node.LD)
					{
						if (link.CurrNode != null && link.CurrNode.Rank == -1)
						{
							link.CurrNode.SetRank(node);
							nextLevel.Add(link.CurrNode);
						}
					}
				}
				level = nextLevel;
			}
		}

		/// <summary>
		/// Sets MinDist and Path of Target (and of every node settled on the way) to its shortest
		/// distance from the nearest start node. An unreachable target keeps int.MaxValue.
		/// </summary>
		public void FindMin(List<GNode> StartNodes, GNode Target)
		{
			foreach (DictionaryEntry entry in ht)
			{
				GNode node = (GNode)entry.Value;
				node.MinDist = int.MaxValue;
				node.Path = "";
				node.BFind = false;
			}
			foreach (GNode node in StartNodes)
			{
				node.MinDist = 0;
				node.Path = node.Name;
			}
			while (true)
			{
				GNode nearest = null;
				foreach (DictionaryEntry entry in ht)
				{
					GNode node = (GNode)entry.Value;
					if (!node.BFind && node.MinDist != int.MaxValue && (nearest == null || node.MinDist < nearest.MinDist))
					{
						nearest = node;
					}
				}
				if (nearest == null)
				{
					return;
				}
				nearest.BFind = true;
				if (nearest == Target)
				{
					return;
				}
				foreach (DNode link in nearest.LD)
				{
					GNode next = link.CurrNode;
					if (next != null && !next.BFind && nearest.MinDist + link.Distance < next.MinDist)
					{
						next.MinDist = nearest.MinDist + link.Distance;
						next.Path = nearest.Path + "," + next.Name;
					}
				}
			}
		}

		public Hashtable Ht
		{
			get { return ht; }
		}
	}
}
