/*
 * How an offer is shown, read through IOffer.ShowType: via an ad or a review.
 */
using UnityEngine;

public enum ShowTypeOffer
{
    Ad,
    Review
}
