// Stand-ins for the animal AI package's parts (FreeAI, DistanceActive, AICount): plain behaviours; the scripts only turn them off.
using UnityEngine;

public class FreeAI : MonoBehaviour { }
public class DistanceActive : MonoBehaviour { }
public class AICount : MonoBehaviour { }
