/*
 * Level entry type; its data lives in the inherited LevelEditor fields.
 */
using UnityEngine;

public class Level : LevelEditor {

}
