/*
 * Tests the KMTronic connector against a RelayBoard served on a loopback port with login admin and
 * password 1234. xUnit creates a new instance of this class for each test, so each test gets its
 * own board, port and error list, and Dispose closes the listener. Connector attaches Collect to
 * ErrorConnectingDevice so a test can assert which errors were raised. The board's Relays array
 * shows what each HTTP call switched.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DeviceConnections;
using KMTronicRelayBoard;
using Xunit;

namespace KMTronicConnectorTests
{
    public class KMTronicConnectorTests : IDisposable
    {
        private readonly int _port = FreePort();
        private readonly RelayBoard _board;
        private readonly List<DeviceConnErrorEventArgs> _errors = new List<DeviceConnErrorEventArgs>();

        public KMTronicConnectorTests()
        {
            _board = new RelayBoard(_port, "admin", "1234");
            _board.Start();
        }

        public void Dispose()
        {
            _board.Stop();
        }

        /// <summary>
        /// Binding to port 0 lets the OS choose an unused port. The listener is then stopped so the
        /// port is free for the board to take, or left unused in the last test.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// A connector as the host program creates it, with its error handler attached
        /// </summary>
        private KMTronicConnector.KMTronicConnector Connector(int port, string password)
        {
            KMTronicConnector.KMTronicConnector connector = new KMTronicConnector.KMTronicConnector("7", "Gate", "Entrance",
                "127.0.0.1", port, true, "admin", password, false, true, false,
                false, false, false, 0, false, 0, 0, 0, false, false);
            connector.ErrorConnectingDevice += Collect;
            return connector;
        }

        private void Collect(object sender, DeviceConnErrorEventArgs e)
        {
            _errors.Add(e);
        }

        /// <summary>
        /// Polls every 50 ms until the condition holds or the given seconds pass. It does not fail
        /// on timeout, so the assert that follows reports the failure. With pumpMessages set,
        /// Application.DoEvents lets message-driven callbacks on this thread run, such as a Windows
        /// Forms timer tick.
        /// </summary>
        private static void WaitFor(Func<bool> condition, int seconds, bool pumpMessages)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
            {
                if (pumpMessages)
                {
                    Application.DoEvents();
                }
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void OperationThatTheBoardLacksReportsItsError()
        {
            KMTronicConnector.KMTronicConnector connector = Connector(_port, "1234");
            // With no handler attached, this failure must not reach _errors, which stays empty
            // until Collect is attached again.
            connector.ErrorConnectingDevice -= Collect;
            Assert.Equal(string.Empty, connector.ReadFingerPrint());

            connector.ErrorConnectingDevice += Collect;
            Assert.Equal(string.Empty, connector.ReadFingerPrint());
            DeviceConnErrorEventArgs error = Assert.Single(_errors);
            Assert.Equal("7", error.IdDevice);
            // This is the text GetStringFromLastError returns for RTLOG_ERR_CANT_READ_TEMPLATE.
            Assert.Equal("Can't read template from device", error.Error);

            Assert.Equal(0, connector.GetAllUserInfo(false, false, false).Rows.Count);
            Assert.Equal("Communication error", _errors[1].Error);
        }

        [Fact]
        public void ConnectTurnsTheRelaysOffAndDisconnectEndsTheConnection()
        {
            // Relay 1 (index 0) is switched on first, so the assert below shows that connecting
            // switched it off.
            _board.Relays[0] = true;
            KMTronicConnector.KMTronicConnector connector = Connector(_port, "1234");

            Assert.True(connector.ConnectEthernet());
            Assert.True(connector.Connected);
            Assert.Equal(new[] { false, false }, _board.Relays);
            Assert.Empty(_errors);

            Assert.True(connector.Disconnect());
            Assert.False(connector.Connected);
        }

        [Fact]
        public void ConnectWithAWrongPasswordReportsItsError()
        {
            KMTronicConnector.KMTronicConnector connector = Connector(_port, "wrong");

            Assert.False(connector.ConnectEthernet());
            Assert.False(connector.Connected);
            // The board answers 401 when the Authorization header does not match the Basic value
            // built from admin and 1234.
            Assert.Contains("401", Assert.Single(_errors).Error);
        }

        [Fact]
        public void UnlockDoorWithDelayClosesTheDoorFromItsThread()
        {
            KMTronicConnector.KMTronicConnector connector = Connector(_port, "1234");

            // The arguments are delay 1 and door 2, so index 1 turns on. The wait passes false, so
            // closing must happen without this thread pumping messages.
            Assert.True(connector.UnlockDoor(1, 2));
            Assert.Equal(new[] { false, true }, _board.Relays);
            WaitFor(() => !_board.Relays[1], 5, false);
            Assert.Equal(new[] { false, false }, _board.Relays);
        }

        [Fact]
        public void UnlockDoorClosesTheDoorWhenTheTimerTicksPastTheDelay()
        {
            KMTronicConnector.KMTronicConnector connector = Connector(_port, "1234");

            Assert.True(connector.UnlockDoor("7", 1, 1, false));
            Assert.Equal(new[] { true, false }, _board.Relays);
            // In this test the door only closes when messages are pumped, so WaitFor is called
            // with true.
            WaitFor(() => !_board.Relays[0], 5, true);
            Assert.Equal(new[] { false, false }, _board.Relays);
        }

        [Fact]
        public void UnlockDoorOnABoardThatDoesNotAnswerFails()
        {
            // Nothing listens on a fresh free port, so the request reaches no board.
            KMTronicConnector.KMTronicConnector connector = Connector(FreePort(), "1234");

            Assert.False(connector.UnlockDoor("7", 1, 1, false));
        }
    }
}
