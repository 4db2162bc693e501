using UnityEngine;

//プレイヤー死亡時の演出(死亡位置に生成される)
public class DeadAnime : MonoBehaviour {
}
