/*
 * Starts a non-consumable purchase of productId and logs the result, plus the error on failure.
 */
using UnityEngine;

public class BuyProduct : MonoBehaviour
{
	public string productId;
	
	
	public void Buy()
	{
		Prime31.IAP.purchaseNonconsumableProduct( productId, ( didSucceed, error ) =>
		{
			Debug.Log( "purchasing product " + productId + " result: " + didSucceed );
			
			if( !didSucceed )
				Debug.Log( "purchase error: " + error );
		});
	}
}
