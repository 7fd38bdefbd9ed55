/*
 * Scheduled store changes: removes up to five sandwiches at noon and adds one back in the evening.
 */
using UnityEngine;

public class ShopStockChanges : MonoBehaviour
{
    public StoreManager storeManager;

    public void NoonStockDepletion()
    {
        storeManager.RemoveFromStock(typeof(Sandwich), 5);
    }

    public void EveningRestock()
    {
        storeManager.AddToStock(new Sandwich());
    }
}
