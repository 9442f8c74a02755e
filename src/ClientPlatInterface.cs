/*
 * Declares void login and purchase responses, one method each. Some carry a string ID, token or
 * payID, while the 91, AZ, LD, Mi and WD responses carry only a success bool.
 */
using System;

internal interface ClientPlatInterface
{
        void Login360Resp(String id, String token);

        void LoginWanResp(String uid);

        void LoginZQResp(String uid);

        void LoginDKResp(String uid);

        void LoginWDResp(bool isSuccess);

        void LoginUCResp(String uid);

        void LoginOPPOResp(String uid);

        void BuyGoodsMResp(String payID);

        void LoginDLResp(String uid);

        void Login91Resp(bool isSuccess);

        void LoginAZResp(bool isSuccess);

        void LoginLDResp(bool isSuccess);

        void LoginMiResp(bool isSuccess);

        void LoginKSResp(String uid);
}
