/*
 * Serializable reward and effect settings for one block: coins, points, type, particles.
 */
using UnityEngine;

[System.Serializable]
public class BlockProperty  {

	public int coins;
	public int points;
	public Blocktype blocktype;
	public GameObject particleEffects;
}
