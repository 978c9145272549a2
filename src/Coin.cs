using UnityEngine;
using System.Collections;

/// <summary>
/// Coin.
/// 동전 클래스
/// 시간이 지나면 사라지고, 획득하면 목표 지점으로 날아간다.
/// </summary>
public class Coin : MonoBehaviour
{
	/// <summary>
	/// movePath needs at least two points: index 0 is recomputed on collection and index 1 holds
	/// the target.
	/// </summary>
	[SerializeField] private Vector3[] movePath;    // 움직일 경로 변수
	[SerializeField] private Transform myTrans;     // 트랜스폼 변수
	[SerializeField] private UISprite mySp;         // UISprite 변수
	[SerializeField] private Animation anime;       // 획득 연출용 Animation 변수

	/// <summary>
	/// Sets the target position.
	/// 이동할 목표 지점 결정
	/// </summary>
	/// <param name="vec">Vec.</param>
	private void SetTargetPosition(Vector3 vec)
	{
		// Deactivating here runs OnDisable, so the coin starts hidden with scale, tweens and
		// animation reset.
		movePath[1] = vec;
		gameObject.SetActive(false);    // 꺼짐
	}

	/// <summary>
	/// Raises the enable event.
	/// </summary>
	void OnEnable()
	{
		mySp.alpha = 1f;    // 투명도 초기화
		// Re-enabled on every show because GetCoin turns the collider off.
		GetComponent<Collider2D>().enabled = true;   // 얘에게 붙은 Collider2D 컴포넌트를 가져와 콜라이더 활성화 할 것
		StartCoroutine("FadeOut");  // 사라지게 함수 실행
	}

	/// <summary>
	/// Raises the disable event.
	/// </summary>
	void OnDisable()
	{
		// Stops the collection effect and flight so a reused coin starts from a clean state.
		anime.Stop();                       // 원하는 애니 멈추기
		iTween.Stop(gameObject);            // iTween 정지
		myTrans.setScaleXY(1);              // scale 원상 복귀
	}

	/// <summary>
	/// Gets the coin.
	/// 목표 지점으로 이동시킬 것
	/// </summary>
	void GetCoin()
	{
		// Stopped by name, which matches the string used to start it in OnEnable.
		StopCoroutine("FadeOut");   // 사라지게 함수 중지
		GetComponent<Collider2D>().enabled = false;      // 얘에게 붙은 Collider2D 컴포넌트를 가져와 콜라이더 비활성화 할 것

		// Example: position (0,0,0) and target (4,8,0) give a start point of (3,6,0).
		movePath[0] = (myTrans.position + movePath[1]) * 0.75f; // 시작점 재조정

		anime.Play("coinMoveEffect");                   // 원하는 애니 실행
		iTween.MoveTo(gameObject, iTween.Hash(          // 이동을 시도
				"path", movePath,                       // 이동에 참고할 경로
				"time", 0.5f,                           // 이동에 걸리는 시간
				"easetype", iTween.EaseType.linear      // 걸리는 시간동안의 움직임이 등속 운동
			));
	}

	/// <summary>
	/// Fades the out.
	/// 시간이 지나면 서서히 사라지며 자기 스스로 꺼질 것임
	/// </summary>
	/// <returns>The out.</returns>
	IEnumerator FadeOut()
	{
		yield return new WaitForSeconds(8f);    // 8초간 기다림

		// Ten steps of 0.1 every 0.1 seconds take about one second.
		while (mySp.alpha > 0f)   // 1초에 1 정도씩 줄어듦
		{
			mySp.alpha -= 0.1f;
			yield return new WaitForSeconds(0.1f);
		}

		gameObject.SetActive(false);
	}
}
