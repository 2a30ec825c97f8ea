// Stand-in for the billing service's plugin: the bridge object that Inapp's `bridge` points at and
// sends PurchaseItem01..06. It answers unpaid, so no gold is added; only a test's own call
// (AnswerPaid) makes it answer paid, and then it calls back ReceiveFeedback on the product's buyer
// as the store would.
using UnityEngine;

public class BillingBridge : MonoBehaviour
{
    /// <summary>The object the store answers for each product (PurchaseItem01..06), set by the scene.</summary>
    public GameObject[] buyers = new GameObject[6];
    bool paid;

    public void AnswerPaid() => paid = true;

    void Purchase(int product)
    {
        if (paid) buyers[product].SendMessage("ReceiveFeedback");
    }

    void PurchaseItem01() => Purchase(0);
    void PurchaseItem02() => Purchase(1);
    void PurchaseItem03() => Purchase(2);
    void PurchaseItem04() => Purchase(3);
    void PurchaseItem05() => Purchase(4);
    void PurchaseItem06() => Purchase(5);
}
