using System;
using System.Security.Cryptography.X509Certificates;

namespace CertInstaller
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                Console.WriteLine("=====================================================");
                Console.WriteLine("= 에듀파인 태그발급 서버를 위한 보안 인증서 설치    =");
                Console.WriteLine("= 프로그램 버전 : v 1.0                             =");
                Console.WriteLine("= 배포자 : (주)예시솔루션개발                       =");
                Console.WriteLine("=====================================================\r\n");

                //인증서 저장소 오픈
                X509Store storeRoot = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
                // ReadWrite on the LocalMachine Root store needs administrator rights; without
                // them Open throws and only the exception message is printed.
                storeRoot.Open(OpenFlags.ReadWrite);


                //신뢰된 ROOT 저장소에 인증서 설치
                X509Certificate2 Cert = new X509Certificate2(X509Certificate.CreateFromSignedFile("rootca_privirex.crt"));
                // IndexOf on X509Certificate2Collection matches by certificate equality (issuer
                // and serial), so a reissued certificate with the same issuer and serial counts as
                // already installed and is skipped.
                int foundIndex = storeRoot.Certificates.IndexOf(Cert);
                if (foundIndex == -1)
                {
                    storeRoot.Add(Cert);
                    Console.WriteLine("인증서 설치가 완료되었습니다.");
                }
                else
                {
                    Console.WriteLine("동일 인증서가 이미 설치되어 있어 인증서 설치를 SKIP합니다.");
                }

                //인증서 저장소 닫기
                storeRoot.Close();

                Console.WriteLine("2초후에 프로그램이 자동종료됩니다.");
                System.Threading.Thread.Sleep(2000); // 2초 지연
            }

            catch (Exception ex)
            {
                // On any failure the program exits at once, without the two-second delay.
                Console.WriteLine("Exception : " + ex.Message);
            }
        }
    }
}
