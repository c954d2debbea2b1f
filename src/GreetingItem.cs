/*
 * A spawned item that adds nothing to ItemSpawn's behaviour.
 */
using UnityEngine;

public class GreetingItem : ItemSpawn
{
  //预留扩充
}
