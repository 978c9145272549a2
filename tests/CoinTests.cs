/*
 * Checks a built coin on the stub clock: shown alone, it keeps alpha 1 at 7.9 s and is hidden by
 * 9.2 s; collected, it reaches its target and stays shown; SetTargetPosition hides it and resets
 * scale x and y to 1.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using UnityEngine;

[TestClass]
public class CoinTests
{
	/// <summary>
	/// Each test gets its own coin, but Time's frame count is static and carries over from test to
	/// test.
	/// </summary>
	readonly GameObject coin = Program.Build();

	[TestMethod]
	public void ShownCoinFadesOutAndHides()
	{
		coin.SetActive(true);
		Time.Play(7.9f);
		Assert.AreEqual(1f, coin.GetComponent<UISprite>().alpha);
		Time.Play(1.3f);
		Assert.IsFalse(coin.activeSelf);
	}

	[TestMethod]
	public void CollectedCoinFliesToTargetAndStaysShown()
	{
		coin.SendMessage("SetTargetPosition", new Vector3(4, 8, 0));
		coin.SetActive(true);
		coin.SendMessage("GetCoin");
		Assert.AreEqual(new Vector3(3, 6, 0), coin.transform.position);
		Time.Play(9.5f);
		Assert.AreEqual(new Vector3(4, 8, 0), coin.transform.position);
		Assert.IsTrue(coin.activeSelf);
	}

	[TestMethod]
	public void SetTargetPositionHidesCoinAndResetsScale()
	{
		coin.SetActive(true);
		coin.transform.localScale = new Vector3(2, 2, 2);
		coin.SendMessage("SetTargetPosition", new Vector3());
		Assert.IsFalse(coin.activeSelf);
		Assert.AreEqual(new Vector3(1, 1, 2), coin.transform.localScale);
	}
}
