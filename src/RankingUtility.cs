/*
 * Declares an empty class whose only constructor does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class RankingUtility
{
	public RankingUtility ()
	{
	}
}
