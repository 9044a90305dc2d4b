// Stand-in for the billing service (IAP, IAPProduct): products for the ids asked for, a price
// each. Every purchase answers unpaid; only a test's own call (testNextPurchase,
// testFailProductList) makes the next purchase succeed or be cancelled, or the product list fail.
using System;
using System.Collections.Generic;

public class IAPProduct
{
  public string productId;
  public string title;
  public string price;
  public string currencyCode;
  public string description;
}

public static class IAP
{
  public enum Answer { Unpaid, Paid, Cancelled }
  private static readonly string[] PRICES = { "$0.99", "$1.99", "$4.99", "$14.99", "$29.99", "$59.99", "$99.99" };
  public static string lastError = string.Empty;
  private static Answer nextAnswer = Answer.Unpaid;
  private static bool failProductList;

  public static void testNextPurchase(Answer answer) {
    nextAnswer = answer;
  }

  public static void testFailProductList(bool fail) {
    failProductList = fail;
  }

  public static void init(string publicKey) {
    lastError = string.Empty;
  }

  public static void requestProductData(string[] productIds, string[] productNames, Action<List<IAPProduct>> completion) {
    if (failProductList) {
      lastError = "billing: product list unavailable";
      completion(null);
      return;
    }
    List<IAPProduct> products = new List<IAPProduct>();
    for (int i = 0; i < productIds.Length; i++) {
      IAPProduct product = new IAPProduct();
      product.productId = productIds[i];
      product.title = productNames[i] + " (Keno)";
      // Prices here cycle through a fixed list by position, so the eighth id gets the first price
      // again; a real store reports the price set for each product.
      product.price = PRICES[i % PRICES.Length];
      product.currencyCode = "USD";
      product.description = productNames[i];
      products.Add(product);
    }
    completion(products);
  }

  public static void purchaseConsumableProduct(string productId, Action<bool> completion) {
    Answer answer = nextAnswer;
    nextAnswer = Answer.Unpaid;
    if (answer == Answer.Paid) {
      lastError = string.Empty;
      completion(true);
      return;
    }
    lastError = answer == Answer.Cancelled ? "user canceled" : "billing unavailable: no payment was made";
    completion(false);
  }

  public static void restoreCompletedTransactions(Action<string> completion) {
    completion(string.Empty);
  }
}
