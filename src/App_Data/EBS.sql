CREATE DATABASE EBS
GO
USE EBS
GO
CREATE TABLE Users (
    AutoID int IDENTITY(1,1) PRIMARY KEY,
    UserId nvarchar(50) NOT NULL,
    Password nvarchar(50) NOT NULL,
    Role nvarchar(10) NOT NULL,
    Status bit NOT NULL
)
GO
CREATE PROCEDURE SP_LOGIN @Userid nvarchar(50), @Password nvarchar(50) AS
    SELECT Role FROM Users WHERE UserId = @Userid AND Password = @Password AND Status = 1
GO
CREATE PROCEDURE InsertUsers @UserId nvarchar(50), @Password nvarchar(50), @Role nvarchar(10), @Status bit AS
    INSERT INTO Users (UserId, Password, Role, Status) VALUES (@UserId, @Password, @Role, @Status)
GO
CREATE PROCEDURE UpdateUsers @AutoID int, @UserId nvarchar(50), @Password nvarchar(50), @Role nvarchar(10), @Status bit AS
    UPDATE Users SET UserId = @UserId, Password = @Password, Role = @Role, Status = @Status WHERE AutoID = @AutoID
GO
CREATE PROCEDURE DeleteUser @AutoID int AS
    DELETE FROM Users WHERE AutoID = @AutoID
GO
CREATE PROCEDURE SP_GETUSER_DETAILS AS
    SELECT AutoID, UserId, Password, Role, Status FROM Users ORDER BY AutoID
GO
