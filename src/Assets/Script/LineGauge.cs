/*
 * Tracks a point total kept between 0 and MaxPoint and draws it as two sprite bars scaled along x.
 * Each physics step, gauge is scaled to Point and gauge_sub to PointSub minus the pending cost set
 * by SetCostPoint. PlusPoint is the only method that changes the total.
 */
using UnityEngine;

//ゲージ用スクリプト
public class LineGauge : MonoBehaviour {
    
		public tk2dSprite gauge;
		public tk2dSprite gauge_sub;
		
		private float MaxPoint = 1; //最大点数
		public float Point = 1; //現在の点数
		public float PointSub = 1; //予測される点数
		private float CostPoint; //使用する予定のポイント
		
		private float Size_X; //サイズX
		private Vector3 BasePosition = Vector3.zero; //初期Vector3
		private Vector3 Position = Vector3.zero; //現在のVector3
		
		private float heal_time; //回復までの時間
    
    void Start () {
				//位置を退避
				BasePosition = Position = gameObject.transform.position;
 
    }
 
    void FixedUpdate () {
        gauge.gameObject.transform.localScale = new Vector3(Point, 1, 1);
				// The sub bar shrinks by the pending cost, so PointSub 0.8 with a cost of 0.3 is
				// drawn at width 0.5.
				gauge_sub.gameObject.transform.localScale = new Vector3(PointSub - CostPoint, 1, 1);
    }
		
		/// <summary>
    /// 使用予定のポイントを予測
    /// </summary>
    public void SetCostPoint(float point) {
        CostPoint = point;
    }
		
		/// <summary>
    /// 設置チェック(予定ポイントを計算したもの)
    /// </summary>
    public float CheckPoint (float point) {
        return PointSub - point;
    }
		
		/// <summary>
    /// 設置チェック
    /// </summary>
    public float CheckGauge (float point) {
        return Point - point;
    }
		
		/// <summary>
    /// 点数計算
    /// </summary>
    public float PlusPoint(float plus_point) {
        float ret = 0;
				Point += plus_point;
				if(Point > MaxPoint) Point = MaxPoint;
				// Overdraw is returned as a negative remainder: Point 0.2 plus -0.5 returns -0.3
				// and sets Point to 0. Any other result returns 0.
				if( Point < 0) {
					ret = Point;
					Point = 0;
				}
				//予想ポイントを超えることもあるので再計算
				PointSub = Point;
				return ret;
    }
}
