/*
 * Serializable drop-item event data. The action carries one int; the model holds two longs, a
 * string and a TransactionModel exposed as transactionModel.
 */
using System;
using UnityEngine;

[Serializable]
public class DropItemEventAction
{
    public int i;
}

[Serializable]
public class DropItemEventModel
{
    public long s;
    public long e;
    public string x;
    public TransactionModel m;

    public TransactionModel transactionModel
    {
        get { return m; }
    }
}
