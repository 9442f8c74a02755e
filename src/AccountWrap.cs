/*
 * Holds an account record and moves it through a Packet as a fixed sequence: a long, a string, an
 * int, then eight strings. Encode and Decode walk the fields in the same order, so that order
 * alone defines the layout.
 */
using System;
using UnityEngine;
using Object = System.Object;

class AccountWrap : Wrapper
{
    public long uid;
    /// <summary>
    /// String fields start as empty strings, so Encode on a fresh instance hands PutString no null.
    /// </summary>
    public string name = String.Empty;
    public int status;
    public string attachName = String.Empty;
    public string retention1 = String.Empty;
    public string retention2 = String.Empty;
    public string retention3 = String.Empty;
    public string retention4 = String.Empty;
    public string retention5 = String.Empty;
    public string retention6 = String.Empty;
    public string platform = String.Empty;

    public AccountWrap()
    {
    }

    public override void Encode(Packet pack)
    {
        pack.PutLong(uid);
        pack.PutString(name);
        pack.PutInt(status);
        pack.PutString(attachName);
        pack.PutString(retention1);
        pack.PutString(retention2);
        pack.PutString(retention3);
        pack.PutString(retention4);
        pack.PutString(retention5);
        pack.PutString(retention6);
        pack.PutString(platform);
    }

    /// <summary>
    /// Decode must read exactly the sequence Encode writes. Adding or moving a field in only one of
    /// the two shifts every later read.
    /// </summary>
    public override void Decode(Packet pack)
    {
        uid = pack.GetLong();
        name = pack.GetString();
        status = pack.GetInt();
        attachName = pack.GetString();
        retention1 = pack.GetString();
        retention2 = pack.GetString();
        retention3 = pack.GetString();
        retention4 = pack.GetString();
        retention5 = pack.GetString();
        retention6 = pack.GetString();
        platform = pack.GetString();
    }
}
