/*
 * Declares one parameterless purchase action per coin pack, plus VIP and SVIP.
 */
namespace fenviTix
{
	public interface IInAppPurchasePage
	{
		void buy100Coins();
		void buy1000Coins();
		void buy2000Coins();
		void buy3000Coins();
		void buy5000Coins();
		void buy10000Coins();
		void buy100000Coins();
		void buyVIP();
		void buySVIP();
	}
}
