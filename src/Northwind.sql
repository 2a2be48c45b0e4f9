DROP TABLE IF EXISTS Employees;
CREATE TABLE Employees (EmployeeID int PRIMARY KEY, LastName nvarchar(20), FirstName nvarchar(10));
INSERT INTO Employees VALUES (1, 'Davolio', 'Nancy'), (2, 'Fuller', 'Andrew'), (3, 'Leverling', 'Janet');
