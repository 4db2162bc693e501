// Stand-in for the house ad component: nothing to show here.
using UnityEngine;

public class HouseAd : MonoBehaviour { }
