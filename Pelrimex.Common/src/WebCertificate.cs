/*
 * Loads a certificate from a file, then checks for it or adds it in a local-machine store. By
 * default that store holds third-party root authorities; for Client it is the personal store.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Pelrimex.Common
{
    public class WebCertificate
    {
        X509Store store;
        StoreName store_name;
        StoreLocation store_location;
        X509Certificate2 new_cert;


        public WebCertificate(string file, WebCertificateStore cert_store)
        {
            store_location = StoreLocation.LocalMachine;
            store_name = System.Security.Cryptography.X509Certificates.StoreName.AuthRoot;

            if (cert_store == WebCertificateStore.Client)
            {
                store_name = System.Security.Cryptography.X509Certificates.StoreName.My;
            }

            new_cert = new X509Certificate2(file);
            store = new X509Store(store_name, store_location);
        }

        public bool checkCertificate()
        {
            // Certificate Equals compares issuer and serial number, so another file with the same
            // pair counts as already present.
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2Collection coll = store.Certificates;
            store.Close();

            foreach (X509Certificate2 cert in coll)
            {
                if (cert.Equals(new_cert))
                    return true;
            }

            return false;
        }

        public void installCertificate()
        {
            // Writing to a local-machine store needs administrative rights; without them, Open
            // throws.
            store.Open(OpenFlags.ReadWrite);
            store.Add(new_cert);
            store.Close();
        }

    }
}
